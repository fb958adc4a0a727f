/*
 * Item picker button. A click plays sounds, hides OJ_Disable, spawns particles, shows Item with
 * IndexItem applied and then hides its own parent group.
 */
using UnityEngine;

public class ButtonThoitrang : MonoBehaviour {
	public GameObject OJ_Disable;
	public GameObject Item;
	public GameObject particles;
	public int IndexItem;
	public GameObject parent;
	void OnMouseEnter() {
		transform.localScale = new Vector3(1.1f, 1.1f, 1);
	}
	void OnMouseUpAsButton() {
		if(Time.timeScale == 0)
			return;
		if(GameObject.Find("BG") != null) {
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		// Integer Range(0,2) yields only 0 or 1, so the finish sound plays on about half of the
		// clicks.
		int n = UnityEngine.Random.Range(0,2);
		
		if (n == 1) {
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		}
		
		transform.localScale = new Vector3(1, 1, 1);
		if(OJ_Disable != null)
			OJ_Disable.SetActive(false);
		
		if(particles != null) {
			Instantiate(particles);
		}
		Item.SetActive(true);
		
		Item.GetComponent<ItemManager>().ChangeItem(IndexItem);
		
		parent.SetActive(false);
	}
	void OnMouseExit() {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
