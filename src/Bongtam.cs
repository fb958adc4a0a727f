/*
 * Runs a two-round clearing step: contact fades each object tagged "bot" and destroys it below
 * half opacity, and Update waits until none remain before ending the round. An ended round plays a
 * done sound, sends the item home and shows help step 6 after 1.5 seconds. FinishAction1 and then
 * FinishAction2 record the rounds and decide whether a press shows HelpEnd1 or HelpEnd2.
 */
using UnityEngine;

public class Bongtam : MonoBehaviour {
	public GameObject ParticleBubble;
	public GameObject HelpEnd1;
	public GameObject HelpEnd2;
	private bool FinishAction1;
	private bool FinishAction2;
	public Play3_Control ControlFinal;
	private bool EnableCheck;
	private bool ShowHelp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
		{
			return;
		}
		// Only contact sets EnableCheck, so a round cannot end before any "bot" was touched;
		// clearing it afterwards makes each round end once.
		if(EnableCheck)
		{
			if(GameObject.FindGameObjectWithTag("bot")==null)
			{
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioFinishAction ();
				GetComponent<DrapItem>().StopMove();
				GetComponent<TweenManager>().MoveToPositionDefault(false);
				Invoke("NextHelp",1.5f);
				if(!FinishAction1)
				{
					FinishAction1 = true;
				}
				else
				{
					FinishAction2 = true;
				}
				EnableCheck = false;
				ShowHelp = false;
			}
		}
	}
	void NextHelp()
	{
		ControlFinal.ShowHelp (6);
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(!enabled)
		{
			return;
		}
		if(other.tag == "bot")
		{
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioLau ();
			HelpEnd1.SetActive(false);
			HelpEnd2.SetActive(false);
			EnableCheck = true;
			Color c = other.GetComponent<SpriteRenderer>().color;
			// Alpha drops 0.01 per physics contact step, so from 1 it falls below 0.5 after about
			// 51 steps.
			c = new Color(c.r,c.g,c.b,c.a - 0.01f);
			other.GetComponent<SpriteRenderer>().color = c;
			if(c.a < 0.5f)
			{
				GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
				Instantiate(ParticleBubble,other.transform.position,Quaternion.identity);
				Destroy(other.gameObject);
			}
		}
	}
	void OnMouseDown()
	{
		if(Time.timeScale==0)
		{
			return;
		}
		GetComponent<Animator>().enabled = false;
		if(!enabled)
		{
			return;
		}
		// ShowHelp lets each round show its hint only on the first press; it resets when a round
		// ends.
		if(!FinishAction1 && !ShowHelp)
		{
			HelpEnd1.SetActive(true);
		}
		else if(FinishAction1 && !FinishAction2 && !ShowHelp)
		{
			HelpEnd2.SetActive(true);
		}
		ShowHelp = true;
	}
	void OnMouseUp()
	{
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		if(!enabled)
		{
			return;
		}
		HelpEnd1.SetActive(false);
		HelpEnd2.SetActive(false);
	}
}
