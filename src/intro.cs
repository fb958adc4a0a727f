using UnityEngine;

public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioSource audioSource= GetComponent<AudioSource>();

		// The intro sound starts 1.5 seconds after the scene starts.
		audioSource.PlayDelayed(1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
