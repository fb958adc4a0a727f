using UnityEngine;

public class ItemChan : MonoBehaviour {

	public GameObject Help ;
	public GameObject particles ;
	public ItemDen NextControl ;
	public GameObject Mat ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// This is not called here; it is reached by name, for example through Invoke or SendMessage.
	/// </summary>
	void ActiveCollider()
	{
		Help.SetActive(true) ;
		collider2D.enabled = true ;
	}
	void OnMouseUpAsButton()
	{
		
		if(Time.timeScale == 0)
		{
			return ;
		}
		
		if(GameObject.Find("BG") != null)
		{
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		Destroy(Help) ;
		GetComponent<TweenManager>().MoveToNewPosition() ;
		// The tap turns the collider off; the ActiveCollider event turns it back on.
		collider2D.enabled = false ;
		// The particles wait 1.5 seconds, about as long as the move takes.
		Invoke("ShowParticle",1.5f) ;
	}
	void ShowParticle()
	{
		Mat.GetComponent<Animator>().SetInteger("state",2);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		Instantiate(particles) ;
		NextControl.Active() ;
	}
}
