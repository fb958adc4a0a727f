/*
 * Runs a loading screen that picks one of three ad-and-wait flows from the LoadRemotePolicy values
 * loadTime, showTime and caseToUse. Afterwards Next loads the scene chosen by the saved Scene
 * preference. The loading animation speed is 2 / loadTime, and timed steps use one-second Invoke
 * ticks that count timeSpend up to loadTime. Each interstitial attempt first checks that fewer
 * than 4 have been shown and that one is loaded.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

    GameObject canvasPause;
    // Use this for initialization
	int loadTime = 5;
    int showTime = 2;
    int caseToUse = 2;
    /// <summary>
    /// Tick counter; it starts at -1 so that case 2's immediate first count gives 0, while case 1
    /// sets 0 because its first tick comes after one second.
    /// </summary>
    int timeSpend = -1;
	void Start () {
        MyAdsManager.HideBanner();

         loadTime = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().loadTime;
        showTime = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().showTime;
        caseToUse = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().caseToUse;

        // The animator stays off until a flow sets its speed, so the animation starts only when
        // loading starts.
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = false;
        
        // A caseToUse other than 1, 2 or 3 starts no flow here.
        switch (caseToUse)
        {
            case 1:
                timeSpend = 0;
                docase1();
                break;
            case 2:
                timeSpend = -1;
                docase2();
                break;
            case 3:
                timeSpend = -1;
                docase3();
                break;
        }
	}
    void loadingCase()
    {
        timeSpend++;
        Debug.Log("timer " + timeSpend);
        if(timeSpend >= loadTime)
        {
            CancelInvoke();
            Next();
        }
    }
	// Update is called once per frame
    
    public void startCaseone()
    {
        canvasPause.SetActive(true);

        // Example: a loadTime of 5 gives an animator speed of 0.4.
        float animationShow = (2.0f/ loadTime);
        Debug.Log("animationShow " + animationShow);

        GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;

        // The first tick comes at 1 second; with timeSpend starting at 0 and loadTime 5, the fifth
        // tick at 5 seconds cancels the repeat and calls Next.
        InvokeRepeating("loadingCase", 1, 1f);

    }

    void docase1()
    {
         canvasPause = GameObject.Find("Canvas");
        canvasPause.SetActive(false);
        
            if (MyAdsManager.GetNumAdsShow() < 4)
            {
                Debug.Log("MyAdsManager.interstitial.IsLoaded()  " + MyAdsManager.interstitial.IsLoaded());
                if (MyAdsManager.interstitial.IsLoaded())
                {

                    // Counting starts 0.5 seconds after the ad is requested.
                    Invoke("startCaseone", 0.5f);
                    MyAdsManager.ShowInterStitial();
                }
                else
                {
                    startCaseone();
                }
            }
            else
            {
                startCaseone();
            }
    }

    void docase2()
    {
        float animationShow = 2.0f / loadTime;

        GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
        GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;

        // The first count happens now and moves timeSpend from -1 to 0.
        doLoadingCount();
        if (loadTime == 0)
        {
            if (MyAdsManager.GetNumAdsShow() < 4)
            {
                if (MyAdsManager.interstitial.IsLoaded())
                {
                    CancelInvoke();
                    MyAdsManager.ShowInterStitial();
                }
                else
                {
                    Next();
                }
            }
            else
            {
                Next();
            }
        }
        else
        {
            // Example with loadTime 5 and showTime 2: the count reaches 1 and 2 after one and two
            // seconds, each tick from 2 on tries the interstitial, and at 5 Next runs if no ad was
            // shown.
            InvokeRepeating("doLoadingCount", 1, 1f);
        }

    }
    
    void docase3()
    {
        GameObject.Find("Canvas").SetActive(false);
       
            if (MyAdsManager.GetNumAdsShow() < 4)
            {
                if (MyAdsManager.interstitial.IsLoaded())
                { 
                    MyAdsManager.ShowInterStitial();
                }
            }

        // Next runs right after the ad request, whether or not an ad was shown.
        Next();
    }

    void ShowInterStitial()
    {
        if (MyAdsManager.GetNumAdsShow() < 4)
        {
   
            if (MyAdsManager.interstitial.IsLoaded())
            {
                  // Stopping the ticks first means no later tick tries another ad or calls Next
                  // again.
                  CancelInvoke();
                Next();
                MyAdsManager.ShowInterStitial();
            }
        }
    }
    void Update () {
	
	}

    void doLoadingCount()
    {
        timeSpend++;
        if (timeSpend >= loadTime)
        {
            Debug.Log("Done Loading");

            CancelInvoke();
            Next();
        }
        if (timeSpend >= showTime)
        {
            ShowInterStitial();
        }
    }


    public void Next()
    {
        // Saved Scene values 0 to 7 map to scenes, and any other value loads nothing.
        if(PlayerPrefs.GetInt("Scene") == 0)
        {
            Application.LoadLevel("SelectScreen");
        }
        else if(PlayerPrefs.GetInt("Scene") == 1)
        {
            Application.LoadLevel("Play1");
        }
        else if(PlayerPrefs.GetInt("Scene") == 2)
        {
            Application.LoadLevel("Play2");
        }
        else if(PlayerPrefs.GetInt("Scene") == 3)
        {
            Application.LoadLevel("Play3");
        }
        else if(PlayerPrefs.GetInt("Scene") == 4)
        {
            Application.LoadLevel("Play4");
        }
        else if(PlayerPrefs.GetInt("Scene") == 5)
        {
            Application.LoadLevel("Play5");
        }
        else if(PlayerPrefs.GetInt("Scene") == 6)
        {
            Application.LoadLevel("Man6");
        }
        else if(PlayerPrefs.GetInt("Scene") == 7)
        {
            Application.LoadLevel("Minigame");
        }
    }

    void OnDestroy()
    {
    }

}
