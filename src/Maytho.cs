/*
 * On touching the object named like Target, it plays two sounds, spawns particles and slides
 * parentTotal back to its default position. It then shows eff and stops and destroys the dragged
 * Parent.
 */
using UnityEngine;

public class Maytho : MonoBehaviour {
	public GameObject Target;
	public GameObject eff;
	public GameObject Parent;
	public GameObject parentTotal;
	public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			GameObject .Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			GameObject .Find("BGScreen").GetComponent<SoundEffect>().PlayAudioBeather();
			Instantiate(particles);
			
			parentTotal.GetComponent<TweenManager>().MoveToPositionDefault(true);
			eff.SetActive(true);
			Parent.GetComponent<DrapItem>().StopMove();
			Destroy(Parent);
		}
	}
}
