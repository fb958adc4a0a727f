/*
 * ChangeItem shows this object with sprite imgs[index]. Random.Range(0,2) yields 0 or 1, so the
 * baby's smile sound plays on about half the calls.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {

	public GameObject OJChi ;
	public Sprite[] imgs ;
	SpriteRenderer render ;
	public void ChangeItem(int index) 
	{
		if(Time.timeScale == 0)
		{
			return ;
		}
		gameObject.SetActive(true);
		render = GetComponent<SpriteRenderer>() ;
		render.sprite = imgs[index];
		int n = Random.Range(0,2) ;
		if(n == 1)
		{
			GameObject.Find("Baby").GetComponent<SoundEffect>().PlayAudioSmile() ;
		}
	}

}
