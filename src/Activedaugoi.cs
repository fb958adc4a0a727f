/*
 * Docks a dragged item onto a target: on touching an object named like targetHead it stops the
 * drag, snaps to a fixed spot and sets its Animator state to 1. Show1 to Show5 then activate the
 * five children in turn with a star sound, and NextControl moves on to help step 5.
 */
using UnityEngine;

public class Activedaugoi : MonoBehaviour {
	public GameObject[] daugoiChild;
	public GameObject targetHead;
	public Play3_Control ControlFinal;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Unity sends trigger messages to disabled components too, so this check keeps the item
		// inert until it is enabled.
		if(!enabled)
		{
			return;
		}
		if(other.gameObject.name == targetHead.name)
		{
			GetComponent<DrapItem>().StopMove();
			transform.position = new Vector3(0.3f,1.15f,0);
			GetComponent<Animator>().SetInteger("state",1);
		}
	}
	void NextControl()
	{
		ControlFinal.ShowHelp (5);
	}
	void Show1()
	{
		daugoiChild[0].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show2()
	{
		daugoiChild[1].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show3()
	{
		daugoiChild[2].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show4()
	{
		daugoiChild[3].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show5()
	{
		daugoiChild[4].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
}
