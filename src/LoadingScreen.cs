/*
 * Loading screen variant that hides the banner on start. ShowInterStitial requests an ad only
 * while fewer than 4 have been shown. Next loads the scene for the saved Scene value and uses the
 * Man1 to Man5 scenes where Loading uses Play1 to Play5.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        MyAdsManager.HideBanner();
    }

    void ShowInterStitial()
    {
        if (MyAdsManager.GetNumAdsShow() < 4)
        {
            MyAdsManager.ShowInterStitial();
        }
    }
	// Update is called once per frame
	void Update () {
	
	}

    void Next()
    {
        // Values outside 0 to 7 load no scene.
        if (PlayerPrefs.GetInt("Scene") == 0)
        {
            Application.LoadLevel("SelectScreen");
        }
        else if (PlayerPrefs.GetInt("Scene") == 1)
        {
            Application.LoadLevel("Man1");
        }
        else if (PlayerPrefs.GetInt("Scene") == 2)
        {
            Application.LoadLevel("Man2");
        }
        else if (PlayerPrefs.GetInt("Scene") == 3)
        {
            Application.LoadLevel("Man3");
        }
        else if (PlayerPrefs.GetInt("Scene") == 4)
        {
            Application.LoadLevel("Man4");
        }
        else if (PlayerPrefs.GetInt("Scene") == 5)
        {
            Application.LoadLevel("Man5");
        }
        else if (PlayerPrefs.GetInt("Scene") == 6)
        {
            Application.LoadLevel("Man6");
        }
        else if (PlayerPrefs.GetInt("Scene") == 7)
        {
            Application.LoadLevel("Minigame");
        }
    }
}
