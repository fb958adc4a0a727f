/*
 * Handles the final tap on this object. It plays sounds, freezes its animator, swaps the chan and
 * hair sprites, shows Chanfont, spawns particles and removes Help. It then starts the BtNext
 * animator.
 */
using UnityEngine;

public class Chan : MonoBehaviour {
	public SpriteRenderer render_chan;
	public Sprite ImgChan;
	public SpriteRenderer render_Toc;
	public Sprite ImgToc;
	public GameObject Chanfont;
	public GameObject particles;
	public GameObject Help;
	public BabyState baby;
	public GameObject taytrai;
	public GameObject tayphai;
	public GameObject duoi;
	public Animator BtNext;
	void OnMouseEnter() {
		transform.localScale = new Vector3(1.1f, 1.1f, 1);
	}
	void OnMouseUpAsButton() {
		if(Time.timeScale == 0)
			return;
		if(GameObject.Find("BG") != null) {
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		
		
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		
		GetComponent<Animator>().SetInteger("state", 0);
		GetComponent<Animator>().enabled = false;
		transform.localScale = new Vector3(1, 1, 1);
		render_chan.sprite = ImgChan;
		render_Toc.sprite = ImgToc;
		Chanfont.SetActive(true);
		Instantiate(particles);
		Destroy(Help);
		// State 2 is Smile, which BabyState turns back into SmileDf after 2 seconds.
		baby.SetStateBaby(2);
		// Disabling its own collider makes the tap one-shot; duoi and both arm objects are hidden
		// as well.
		collider2D.enabled = false;
		duoi.SetActive(false);
		tayphai.SetActive(false);
		taytrai.SetActive(false);
		
		BtNext.enabled = true;
	}
	void OnMouseExit() {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
