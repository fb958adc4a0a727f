/*
 * Plays every game sound through the one AudioSource on this object, so starting any clip replaces
 * whatever was playing. On wake it asks the "BG" object's Sound component for background track
 * indexSoundBG, and at start it plays the intro clip after timdelay seconds. Each PlayAudio method
 * runs only when PlayerPrefs "IsSound" is 0, the sound-on value, and it skips an unassigned clip.
 * Looping clips keep playing until StopAudioEffect is called or another clip takes over.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour {
	public AudioClip audio_start;
	public AudioClip audio_Finish;
	public AudioClip audio_BabyCry;
	public AudioClip audio_BabySmile;
	public AudioClip audio_BabyMilk;
	public AudioClip audio_BabyDrink;
	public AudioClip audio_BabyEat;
	public AudioClip audio_drum;
	public AudioClip audio_star;
	public AudioClip audio_beatyful;
	public AudioClip audio_xanuoc;
	public AudioClip audio_Clock;
	public AudioClip audio_Maysay;
	public AudioClip audio_Lau;
	public AudioClip audio_Breather;
	public AudioClip audio_Duavatpham;
	public AudioClip audio_Rutvatpham;
	public AudioClip [] audio_DoneAction;
	public bool ShowBanner;
	public int indexSoundBG; 
	public int timdelay;
	// Use this for initialization
	void Awake () {
		SelectAudioBG ();
	}

	void SelectAudioBG()
	{
		// Find returns only active objects, so without an active "BG" object no background track
		// is selected.
		if(GameObject.Find("BG")!=null)
		{
			GameObject.Find ("BG").GetComponent<Sound> ().SetMusicBG (indexSoundBG);
		}
	}
	/// <summary>
	/// Unlike the other players, this plays the given clip without checking IsSound.
	/// </summary>
	public void PlayAudioStep(AudioClip a,bool loop)
	{
		audio.clip = a;
		audio.volume = 1;
		audio.loop = loop;
		audio.Play ();
	}
	void Start () {
		// timdelay is an int used as seconds, so a value of 2 delays the intro by two seconds.
		Invoke ("PlayAudioStart",timdelay);
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void PlayAudioStart()
	{
		// GetInt returns 0 for a missing key, so sound counts as on until the setting is saved as
		// 1.
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_start!=null)
			{
				audio.clip = audio_start;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioDuavatpham()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Duavatpham!=null)
			{
				audio.clip = audio_Duavatpham;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioRutvatpham()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Rutvatpham!=null)
			{
				audio.clip = audio_Rutvatpham;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioSmile()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_BabySmile!=null)
			{
				audio.clip = audio_BabySmile;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioMaysay()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Maysay!=null)
			{
				audio.clip = audio_Maysay;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioBeather()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Breather!=null)
			{
				audio.clip = audio_Breather;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioLau()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// The isPlaying check lets per-frame trigger callbacks call this over and over without
			// restarting the loop, but any other clip that is already playing blocks it.
			if(audio_Lau!=null && !audio.isPlaying)
			{
				audio.clip = audio_Lau;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioClock()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Clock!=null)
			{
				audio.clip = audio_Clock;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioCry()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_BabyCry!=null)
			{
				audio.clip = audio_BabyCry;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioDrink()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_BabyDrink!=null)
			{
				audio.clip = audio_BabyDrink;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioDrinkMilk()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_BabyMilk!=null)
			{
				audio.clip = audio_BabyMilk;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioDrum()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_drum!=null)
			{
				audio.clip = audio_drum;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioStar()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// This is skipped while another clip plays, so several Show calls in quick succession
			// give one star sound rather than restarting it.
			if(audio_star!=null && !audio.isPlaying)
			{
				audio.clip = audio_star;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioBeatyful()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_beatyful!=null && !audio.isPlaying)
			{
				audio.clip = audio_beatyful;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioEat()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_BabyEat!=null)
			{
				audio.clip = audio_BabyEat;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioXanuoc()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_xanuoc!=null)
			{
				audio.clip = audio_xanuoc;
				audio.volume = 1;
				audio.loop= true;
				audio.Play();
			}
		}
	}
	public void PlayAudioFinishScreen()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_Finish!=null)
			{
				audio.clip = audio_Finish;
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void PlayAudioFinishAction()
	{
		// With int bounds the maximum is excluded, so three done clips give index 0, 1 or 2; the
		// draw happens even when sound is off.
		int index = Random.Range (0, audio_DoneAction.Length);
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audio_DoneAction[index]!=null)
			{
				audio.clip = audio_DoneAction[index];
				audio.volume = 1;
				audio.loop= false;
				audio.Play();
			}
		}
	}
	public void StopAudioEffect()
	{
		// Stops the current clip, looping or not; the clip stays assigned to the source.
		audio.Stop ();
	}
}
