/*
 * Starts the clock sound when it starts. ShowClock shows parent after a 2 second Invoke. ShowBaby
 * removes Ongtho, switches the sound, shows baby and gr_yte with the baby crying, then destroys
 * parent.
 */
using UnityEngine;

public class Clock : MonoBehaviour {
	
	public GameObject baby;
	public GameObject gr_yte;
	public GameObject parent;
	public GameObject Ongtho;
	// Use this for initialization
	void Start () {
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioClock();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ShowClock ()
	{
		Invoke("Show", 2f);
	}
	void Show ()
	{
		parent.SetActive(true);
	}
	void ShowBaby ()
	{
		Destroy(Ongtho);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioBeatyful();
		baby.SetActive(true);
		gr_yte.SetActive(true);
		baby.GetComponent<BabyState>().SetStateBaby(1);
		Destroy(parent);
	}
}
