/*
 * When it touches the object named like Target, it snaps to Target and shrinks to half scale. It
 * then detaches and disables its collider, makes the baby smile, shows Chan's help and sets Chan's
 * animator to state 1. Finally it slides parent and the baby through TweenManager and destroys
 * itself.
 */
using UnityEngine;

public class ItemBangYte : MonoBehaviour {
	public GameObject Target;
	public GameObject Help;
	public BabyState Baby;
	public GameObject Chan;
	public GameObject particles;
	public GameObject parent;
	public GameObject Bangeff;
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			Destroy(Help);	
			GetComponent<DrapItem>().StopMove();
			transform.position = Target.transform.position;
			Bangeff.SetActive(true);
			transform.localScale = new Vector3(0.5f,0.5f,1);
			transform.parent = null;
			collider2D.enabled = false;
			Baby.SetStateBaby(2);
			
			Instantiate(particles);
			
			this.Chan.GetComponent<ShowHelpItem>().ShowHelp();
			
			this.Chan.GetComponent<Animator>().SetInteger("state", 1);
			parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
			Baby.gameObject.GetComponent<TweenManager>().MoveToNewPosition();
			
			Destroy(this.gameObject);
		}
	}
}
