/*
 * Clears "Tocroi" while the item rests on it: each contact step fades it, and below 0.4 alpha the
 * baby goes to state 2 and the BTNext animator is enabled. Particles spawn and the item returns
 * home with a done sound. Pressing freezes the item's Animator until release.
 */
using UnityEngine;

public class Luoc : MonoBehaviour {
	public Play3_Control ControlFinal;
	public GameObject Help;
	public GameObject Particles;
	public Animator BTNext;
	public BabyState baby;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		if(Time.timeScale==0)
		{
			return;
		}
		GetComponent<Animator>().enabled = false;
	}
	void OnMouseUp()
	{
		GetComponent<Animator>().enabled = true;
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.name == "Tocroi")
		{
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioLau ();
			if(Help!=null)
			{
				Help.SetActive (false);
			}
			Color c = other.GetComponent<SpriteRenderer>().color;
			// Starting from alpha 1, falling 0.006 per step goes below 0.4 after about 101 steps.
			c = new Color(c.r,c.g,c.b,c.a - 0.006f);
			other.GetComponent<SpriteRenderer>().color = c;
			if(c.a < 0.4f)
			{
				baby.SetStateBaby (2);
				BTNext.enabled = true;
				Instantiate(Particles);
				Destroy(other.gameObject);
				GetComponent<DrapItem> ().StopMove ();
				GetComponent<TweenManager> ().MoveToPositionDefault (false);
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioFinishAction ();
			}
		}
	}
}
