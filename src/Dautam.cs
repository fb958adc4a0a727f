/*
 * Docks a dragged item: touching an object named like targetHead stops the drag, snaps the item to
 * (0.21, -0.16) and sets Animator state 1. Show1 to Show5 activate the five children with a star
 * sound, NextControl shows help step 5, and ActiveAnimator turns the Animator back on.
 */
using UnityEngine;

public class Dautam : MonoBehaviour {
	public GameObject[] dautamChild;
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
		if(!enabled)
		{
			return;
		}
		// The match is by name, so any object that shares targetHead's name also docks the item.
		if(other.gameObject.name == targetHead.name)
		{
			GetComponent<DrapItem>().StopMove();
			transform.position = new Vector3(0.21f,-0.16f,0);
			GetComponent<Animator>().SetInteger("state",1);
		}
	}
	void NextControl()
	{
		ControlFinal.ShowHelp (5);
	}
	void ActiveAnimator()
	{
		GetComponent<Animator>().enabled = true;
	}
	void Show1()
	{
		dautamChild[0].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show2()
	{
		dautamChild[1].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show3()
	{
		dautamChild[2].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show4()
	{
		dautamChild[3].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
	void Show5()
	{
		dautamChild[4].SetActive(true);
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioStar ();
	}
}
