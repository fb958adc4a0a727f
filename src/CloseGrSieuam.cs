/*
 * Closes a group. It stops its own sound, plays the finish and click sounds, shows NextItem if
 * set, spawns particles and destroys parent.
 */
using UnityEngine;

public class CloseGrSieuam : MonoBehaviour {
	public GameObject NextItem;
	public GameObject parent;
	public GameObject particles;
	// Use this for initialization
	void Awake()
	{
		// Awake runs the same close sequence as a click, so the group closes as soon as this
		// object first becomes active, without waiting for a tap.
		GetComponent<SoundEffect>().StopAudioEffect();
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		if(GameObject.Find("BG") != null) {
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		transform.localScale = new Vector3(1, 1, 1);
		if(NextItem != null)
			NextItem.SetActive(true);
		
		Instantiate(particles);
		
		Destroy (parent);
	}
	
	void OnMouseEnter() {
		transform.localScale = new Vector3(1.1f, 1.1f, 1);
	}
	void OnMouseUpAsButton() {
		// A click repeats the Awake sequence, except while timeScale is 0.
		if(Time.timeScale == 0)
			return;
		GetComponent<SoundEffect>().StopAudioEffect();
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		if(GameObject.Find("BG") != null) {
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		transform.localScale = new Vector3(1, 1, 1);
		if(NextItem != null)
			NextItem.SetActive(true);
		
		Instantiate(particles);
		
		Destroy (parent);
	}
	void OnMouseExit() {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
