/*
 * Finishes after more than 4 seconds of contact with Toc. Contact hides the hint, sets Toc's
 * Animator to state 1 and adds time. Update then stops the drag, sends the item home, shows
 * TocClean and help step 1, and resets Toc to state 0. It removes this component so the finish
 * happens once.
 */
using UnityEngine;

public class Maysay : MonoBehaviour {
	public GameObject Toc;
	public GameObject TocClean;
	public Play3_Control ControlFinal;
	public GameObject Help;
	public GameObject Particles;
	private float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
		{
			return;
		}
		if(time>4)
		{
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioFinishAction ();
			GetComponent<DrapItem>().StopMove();
			GetComponent<TweenManager>().MoveToPositionDefault(false);
			TocClean.SetActive (true);
			ControlFinal.ShowHelp (1);
			Toc.GetComponent<Animator> ().SetInteger ("state", 0);
			Instantiate (Particles);
			Destroy (GetComponent<Maysay> ());
		}
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.gameObject.name == Toc.name)
		{

			Help.SetActive(false);
			other.GetComponent<Animator>().SetInteger("state",1);
			// In a physics callback Time.deltaTime is the fixed step, and time is never reset, so
			// separate contacts add up toward the 4 seconds.
			time += Time.deltaTime;
		}
	}
	void OnMouseUp()
	{
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		GetComponent<Animator>().enabled = true;
	}

	void OnMouseDown()
	{
		if(Time.timeScale==0)
		{
			return;
		}
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioMaysay ();
		GetComponent<Animator>().enabled = false;
	}
}
