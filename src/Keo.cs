/*
 * When this child touches the object named like Target, it stops the parent's drag and places the
 * parent at a fixed spot. It then plays the parent's state 1 animation and shows ItemBang. Four
 * seconds later, FinishCutDayron drops Dayron and removes Kep and the parent.
 */
using UnityEngine;

public class Keo : MonoBehaviour {
	public GameObject parent;
	public GameObject Target;
	public GameObject Component1;
	public GameObject Help;
	public GameObject ItemBang;
	public GameObject Dayron;
	public GameObject Kep;
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioXanuoc();
			Help.SetActive(false);
			parent.GetComponent<DrapItem>().StopMove();
			parent.transform.position = new Vector3(1.05f, -1.05f, 0);
			Component1.renderer.sortingOrder = 7;
			transform.parent = null;
			collider2D.enabled = false;
			parent.GetComponent<Animator>().SetInteger("state", 1);
			if(ItemBang != null) {
				ItemBang.SetActive(true);
			}
			
			Invoke ("FinishCutDayron", 4f);
		}
	}
	public void FinishCutDayron ()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		// A gravityScale of 1 lets physics pull Dayron down.
		Dayron.rigidbody2D.gravityScale = 1;
		if(ItemBang != null) {
			ItemBang.GetComponent<ShowHelpItem>().ShowHelp();
		}
		Destroy(this.Kep);
		Destroy(parent);
	}
}
