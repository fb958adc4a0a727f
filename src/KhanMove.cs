/*
 * Wipes away the "giotnuoc" object: contact fades its alpha and starts the looping wipe sound.
 * Once contact has happened, Update waits until no object of that name is found. It then sets the
 * baby to state 2, plays a done sound, spawns particles, shows help step 3 and sends the item
 * home. Finally it removes this component so the finish runs only once.
 */
using UnityEngine;

public class KhanMove : MonoBehaviour {
	public Play3_Control ControlFinal;
	public GameObject Help;
	public GameObject Particles;
	public BabyState baby;
	public bool CanCheck;
	// Use this for initialization
	void Start () {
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
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		GetComponent<Animator>().enabled = true;
	}
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
		{
			return;
		}
		if(CanCheck)
		{
			if(GameObject.Find("giotnuoc")==null)
			{
				baby.SetStateBaby (2);
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioFinishAction ();
				Instantiate (Particles);
				ControlFinal.ShowHelp (3);
				GetComponent<DrapItem> ().StopMove ();
				GetComponent<TweenManager> ().MoveToPositionDefault (false);
				Destroy (GetComponent<KhanMove> ());
			}
		}
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.name == "giotnuoc")
		{
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioLau ();
			CanCheck = true;
			if(Help!=null)
			{
				Help.SetActive (false);
			}
			Color c = other.GetComponent<SpriteRenderer>().color;
			c = new Color(c.r,c.g,c.b,c.a - 0.006f);
			other.GetComponent<SpriteRenderer>().color = c;
			// At 0.006 per contact step, alpha falls from 1 to below 0.4 after about 101 steps.
			if(c.a < 0.4f)
			{
				Destroy(other.gameObject);
			}
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.name == "giotnuoc")
		{
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		}
	}
}
