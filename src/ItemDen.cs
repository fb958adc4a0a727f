/*
 * Forms a chain of tap targets. Active arms an item, and tapping it plays its animation and arms
 * NextItem. The item with no NextItem ends the chain: it swaps the background, spawns particles
 * and enables the next button.
 */
using UnityEngine;

public class ItemDen : MonoBehaviour {

	public GameObject Help ;
	public ItemDen NextItem ;
	public Animator BtNext ;
	public GameObject particles ;
	public SpriteRenderer renderBg ;
	public Sprite imgBGTraiOJ ;
	public void Active()
	{
		collider2D.enabled = true ;
		Help.SetActive(true);
	}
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
		Destroy(Help);
		GetComponent<Animator>().SetInteger("state",1) ;
		if(GameObject.Find("BG") != null)
		{
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		// A null NextItem marks the last item in the chain.
		if(NextItem != null)
		{
			NextItem.Active();
			
			collider2D.enabled = false ;
		}
		else 
		{
			renderBg.sprite = imgBGTraiOJ; 
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			Instantiate(particles);
			if(BtNext != null)
			{
				BtNext.enabled = true ;
			}
		}
	}
}
