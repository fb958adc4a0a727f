/*
 * On reaching Target, the dragged item snaps onto it at 0.6 scale, stops dragging and plays two
 * sounds and particles. It then unlocks Play4_Control step 4 and sends parent back.
 */
using UnityEngine;

public class ItemTi : MonoBehaviour {

	public GameObject particles ;
	public Play4_Control ControlFinal ;
	public GameObject Target ;
	public GameObject parent ;
	public GameObject Help ;

	/// <summary>
	/// Re-arms the item by showing its hint, if any, and turning its collider on.
	/// </summary>
	void ActiveColliderOc()
	{
		if(Help != null)
		{
			Help.SetActive(true);
		}
		collider2D.enabled = true ;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == Target.gameObject.name)
		{
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
			transform.position = Target.transform.position ;
			transform.localScale = new Vector3(0.6f,0.6f,1);
			GetComponent<DrapItem>().StopMove() ;
			Instantiate(particles);
			transform.parent = null ;
			ControlFinal.ShowHelp(4) ;
			parent.GetComponent<TweenManager>().MoveToPositionDefault(true);

		}
	}
}
