/*
 * Persistent audio object kept across scene loads. It plays the intro clip, loads Home after five
 * seconds, spawns touch particles on each click when not paused, and offers click, background and
 * stop calls to other scripts. A saved IsSound value of 0 is the condition for every Play call
 * here.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

    public AudioSource audioBG;
    public AudioSource audioClick;
    public AudioSource audio_NPT;
    public AudioClip[] soundBG;
    int lastIndexSound = 0;

    public GameObject particlesTouch;
	// Use this for initialization
	void Awake () {
        DontDestroyOnLoad(gameObject);
	}

    public void SetMusicBG(int index)
    {
        // Because lastIndexSound starts at 0, a first call with index 0 changes nothing and keeps
        // the current clip.
        if (index != lastIndexSound)
        {
            lastIndexSound = index;
            audioBG.clip = soundBG[index];
            if(PlayerPrefs.GetInt("IsSound") == 0) audioBG.Play();
        }
    }
	void Start () {
        if (PlayerPrefs.GetInt("IsSound") == 0) audio_NPT.Play();
        Invoke("NextScreen", 5);
	}

    void NextScreen()
    {
        PlayAudioBG();
        Application.LoadLevel("Home");
    }
	// Update is called once per frame
	void Update () {
        if (Time.timeScale == 0) return;

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (particlesTouch != null)
            {
                Instantiate(particlesTouch, new Vector3(touchPos.x, touchPos.y, 0), Quaternion.identity);

            }
        }
	}

    public void PlayAudioClick()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0) audioClick.Play();
    }

    public void PlayAudioBG()
    {
        if(PlayerPrefs.GetInt("IsSound") == 0) audioBG.Play();
    }

    public void TurnoffSoundBG()
    {
        audioBG.Stop();
    }
}
