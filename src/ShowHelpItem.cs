/*
 * Optionally plays a sound on waking; ShowHelp turns on the collider and reveals the hint.
 */
using UnityEngine;

public class ShowHelpItem : MonoBehaviour {

	public GameObject Help;
	public bool PlayAudio;
	void Awake()
	{
		if(PlayAudio)
		{
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDuavatpham();
		}
	}
	public void ShowHelp()
	{
		collider2D.enabled = true ;
		Help.SetActive(true);
	}
}
