/*
 * While DosuaDone is set, Update holds the cup animator in state 3. When the cup touches Target,
 * the mouth animates, the cup is locked in place and IsMilk is set. Three seconds later,
 * UongsuaFinish puts the cup back, restores the colliders and activates the next control.
 */
using UnityEngine;

public class Onghut : MonoBehaviour {
	public GameObject Cocsua;
	public GameObject Binhsua;
	public GameObject Target;
	public Play1_Control Control;
	public GameObject particles;
	public Animator MiengAni;
	public ActiveToPlay[] NextControl;
	bool FinishAction1;
	public GameObject HelpBTSlectGroup;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
			return;
		if(Control.DosuaDone) {
			Cocsua.GetComponent<Animator>().SetInteger("state", 3);
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDrink();
			// DosuaDone is cleared first, so Update stops forcing state 3 and state 2 can play.
			Control.DosuaDone = false;
			MiengAni.SetInteger("state", 1);
			Cocsua.GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			Control.IsMilk = true;
			Cocsua.collider2D.enabled = false; 
			Cocsua.transform.position = new Vector3(-0.288f, 0.283f, 0);
			Cocsua.GetComponent<Animator>().SetInteger("state", 2);
			Invoke("UongsuaFinish", 3f);
		}
	}
	void UongsuaFinish ()
	{
		GameObject .Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		GameObject .Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		MiengAni.SetInteger("state", 0);
		Cocsua.transform.position = new Vector3(0.22f, -0.74f, 0);
		Cocsua.GetComponent<Animator>().SetInteger("state", 0);
		Control.IsMilk = false;
		Binhsua.collider2D.enabled = true;
		this.collider2D.enabled = true;
		Control.DosuaDone = false;
		
		Instantiate(particles);
		// The first finished drink activates NextControl[0]. Every later one removes
		// HelpBTSlectGroup and activates NextControl[1].
		if(!FinishAction1) {
			FinishAction1 = true;
			NextControl[0].Active();
		}
		else {
			Destroy(HelpBTSlectGroup);
			NextControl[1].Active();
		}
	}
}
