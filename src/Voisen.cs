/*
 * A tap outside pause hides the hint and starts the water particles and sound. One second later it
 * shows the box and water effect. CloseEff stops the sound, sets the baby to state 2 and hides all
 * three.
 */
using UnityEngine;

public class Voisen : MonoBehaviour {

	public GameObject effWater ;
	public GameObject ParticlesWater ;
	public GameObject BoxWater ;
	public GameObject Help ;
	public BabyState Baby ;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseUpAsButton()
	{
		if(Time.timeScale == 0)
		{
			return ;
		}
		collider2D.enabled = false ;
		if(!enabled)
		{
			return ;
		}
		Help.SetActive(false);
		Invoke("Showeff",1); 
		ParticlesWater.SetActive(true);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioXanuoc();

	}
	void Showeff()
	{
		BoxWater.SetActive(true);
		effWater.SetActive(true);
	}
	public void CloseEff()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		Baby.SetStateBaby(2);
		ParticlesWater.SetActive(false);
		effWater.SetActive(false);
		BoxWater.SetActive(false) ;
	}
}
