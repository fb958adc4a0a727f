/*
 * Unlocks an item on tap: it swaps in the unlocked sprite and spawns the unlock effect. Two
 * seconds later it hands over to the next step, enables dragging and removes itself.
 */
using UnityEngine;

public class UnlockItem : MonoBehaviour {
	public Sprite SpriteUnlock;
	public GameObject effUnlock;
	public GameObject Help;
	public GameObject NextControl;
	public Play3_Control ControlFinal;
	public GameObject Child;
	public int ItemTurn; 
	public GameObject effBua;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUpAsButton()
	{
		if(Time.timeScale==0)
		{
			return;
		}
		// The collider is switched off first so that a second tap cannot start the unlock again.
		collider2D.enabled = false;
		if(effBua!=null)
		{
			effBua.SetActive(true);
		}
		if(!enabled)
		{
			return;
		}
		if(GameObject.Find ("BG")!=null)
		{
			GameObject.Find ("BG").GetComponent<Sound>().PlayAudioClick();
		}
		Help.SetActive (false);
		if(Child!=null)
		{
			Child.GetComponent<SpriteRenderer>().sprite = SpriteUnlock;
		}
		else
		{
			GetComponent<SpriteRenderer>().sprite = SpriteUnlock;
		}
		Instantiate (effUnlock,transform.position,Quaternion.identity);
		effUnlock.SetActive (true);
		Invoke ("Next", 2f);
	}
	void Next()
	{
		// Turns below 6 show their own help step; turn 6 or higher also enables Bongtam and shows
		// help step 6.
		if(ItemTurn<6)
		{
			ControlFinal.ShowHelp (ItemTurn);
		}
		else
		{
			GetComponent<Bongtam>().enabled = true;
			ControlFinal.ShowHelp (6);
		}
		GetComponent<DrapItem>().enabled = true;
		Destroy (GetComponent<UnlockItem> ());
	}
}
