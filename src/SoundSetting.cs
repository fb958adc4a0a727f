/*
 * Toggles sound with a tap. The sprite shows the saved PlayerPrefs "IsSound" state, where 0 means
 * on, and each tap flips it and turns the "BG" background music off or back on.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {
	public Sprite sprite_music;
	public Sprite sprite_nomusic;
	private SpriteRenderer render;
	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer> ();
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			render.sprite = sprite_music;
		}
		else
		{
			render.sprite = sprite_nomusic;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUpAsButton()
	{
		// Taps are ignored while the game is paused with timeScale 0.
		if(Time.timeScale==0)
		{
			return;
		}
		Setting ();
	}
	void Setting()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// The click plays first, while IsSound is still 0.
			GameObject.Find ("BG").GetComponent<Sound> ().PlayAudioClick ();
			render.sprite = sprite_nomusic;
			PlayerPrefs.SetInt("IsSound",1);
			GameObject.Find ("BG").GetComponent<Sound> ().TurnoffSoundBG();
		}
		else
		{
			render.sprite = sprite_music;
			PlayerPrefs.SetInt("IsSound",0);
			GameObject.Find ("BG").GetComponent<Sound> ().PlayAudioBG();
		}
	}
}
