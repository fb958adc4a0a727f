/*
 * Turns a sprite into a one-shot button. It grows to 1.1 scale under the pointer. A tap outside
 * pause turns it off, removes its hint, plays a sound and activates OJActive, and it can also
 * forward a message.
 */
using UnityEngine;

public class ActiveItem : MonoBehaviour {

	public GameObject OJActive ;
	public GameObject Help ;
	public bool SendMess ;
	public GameObject OJSendMess ;
	public string mess ;
	public bool PlayAudioEff ;
	public void Active()
	{

	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseEnter()
	{
		transform.localScale = new Vector3(1.1f , 1.1f , 1.0f);
	}
	void OnMouseUpAsButton()
	{

		// A timeScale of 0 means the game is paused, so taps are ignored.
		if(Time.timeScale == 0)
		{
			return ;
		}

		// Disabling the collider first makes the tap count only once.
		collider2D.enabled = false ;
		if(Help != null)
		{
			Destroy(Help);
		}
		if(PlayAudioEff)
		{
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDuavatpham();
		}
		else if(GameObject.Find("BG") != null)
		{
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		transform.localScale = new Vector3(1,1,1);
		OJActive.SetActive(true) ;
		if(SendMess)
		{
			// DontRequireReceiver lets the call pass silently when no script on OJSendMess has a
			// method named by mess.
			OJSendMess.SendMessage(mess,SendMessageOptions.DontRequireReceiver);
		}
	}
	void OnMouseExit()
	{
		transform.localScale  = new Vector3(1,1,1);
	}
}
