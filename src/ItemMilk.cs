/*
 * Runs the milk step. When the dragged item touches Target, it sets the baby to state 3, pins
 * itself in place and animates. Five seconds later Backup plays effects and tweens it away, and
 * 1.5 seconds after that it unlocks Play4_Control step 3 and sends parent back.
 */
using UnityEngine;

public class ItemMilk : MonoBehaviour {

	public GameObject Target ;
	public GameObject particles ;
	public Play4_Control ControlFinal ;
	public GameObject parent ;
	public GameObject Help ;
	public BabyState Baby ;
	void ShowHelp() 
	{
		Help.SetActive(true);
		collider2D.enabled = true ;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Matching is by GameObject name, so any object with Target's name sets this off.
		if(other.gameObject.name == Target.name)
		{
			Baby.SetStateBaby(3);

			GetComponent<DrapItem>().StopMove();
			transform.position = new Vector3(-0.05f,-0.85f,0);
			GetComponent<Animator>().SetInteger("state",1);
			Invoke("Backup",5);
		}
	}
	void Backup()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		Instantiate(particles);
		GetComponent<TweenManager>().MoveToNewPosition();
		Invoke("ParentBackup",1.5f);
	}
	void ParentBackup()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
		ControlFinal.ShowHelp(3);
		parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
	}
}
