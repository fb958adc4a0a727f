/*
 * Food item that is fed when it touches the object named like Target. On the first touch it is
 * replaced by a clone at Target's position with IsChirlden set. When the clone touches Target, it
 * snaps in place and plays the eat animation, and Play1_Control.IsEatting holds off other items.
 * Kill clears that flag, spawns particles and enables the next step.
 */
using UnityEngine;

public class CheckOverlapWithMouth : MonoBehaviour {
	public GameObject Target;
	public GameObject Control;
	Animator Ani;
	public GameObject particles;
	public bool IsChirlden;
	public ActiveToPlay NextControl;
	public GameObject BTNext;
	public GameObject[] others;
	void Awake () {
		Ani = GetComponent<Animator>();
	}
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown () {
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == Target.name) {
			// While another item is being eaten, overlaps are ignored entirely.
			if(!Control.GetComponent<Play1_Control>().IsEatting) {
				if(!IsChirlden) {
					IsChirlden = true;
					// The copy is made after IsChirlden is set, so it inherits the true value
					// and the current field state.
					Instantiate(gameObject,Target.transform.position, Quaternion.identity);
					Destroy( this.gameObject);
				} else {
					Control.GetComponent<Play1_Control>().IsEatting = true;
					GetComponent<DrapItem>().StopMove();
					transform.position = Target.transform.position;
					Ani.SetInteger("state", 1);
					GameObject .Find("BGScreen").GetComponent<SoundEffect>().PlayAudioEat();
				}
			}
		}
	}
	void Kill () {
		GameObject .Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		
		Control.GetComponent<Play1_Control>().IsEatting = false;
		Instantiate(particles);
		// Without NextControl, the Next button animator starts and every non-null object in others
		// gets its collider back.
		if(NextControl != null)
			NextControl.Active();
		else {
			BTNext.GetComponent<Animator>().enabled = true;
			foreach(GameObject g in others) {
				if(g != null) {
					g.collider2D.enabled = true;
				}	
			}
		}
		
		GameObject .Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		Destroy(this.gameObject);
	}
}
