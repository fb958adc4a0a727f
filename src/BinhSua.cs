/*
 * Handles a tap on the bottle. A tap locks both the bottle and the cup and sets Control.IsMilk.
 * ActiveColliderCocsua later unlocks the cup, clears IsMilk and marks DosuaDone. The other helpers
 * start and stop the pour sound on BGScreen.
 */
using UnityEngine;

public class BinhSua : MonoBehaviour {
	public GameObject Cocsua;
	public Play1_Control Control;
	public GameObject HelpBinhsua;
	public GameObject HelpMilk;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUpAsButton () {
		if(Time.timeScale == 0)
			return;
		Destroy(HelpBinhsua);
		Cocsua.collider2D.enabled = false;
		this.collider2D.enabled = false;
		Control.IsMilk = true;
	}
	void ActiveColliderCocsua ()
	{
		Cocsua.collider2D.enabled = true;
		GetComponent<Animator>().SetInteger("state", 0);
		Control.IsMilk = false;
		// With DosuaDone true, Onghut.Update sets the cup animator to state 3 on every frame.
		Control.DosuaDone = true;
		HelpMilk.SetActive(true);
	}
	void RunAnimationCocsua ()
	{
		Cocsua.GetComponent<Animator>().SetInteger("state", 1);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDrinkMilk();
	}
	void StopAudio () {
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
	}
}
