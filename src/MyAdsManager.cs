using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Static ad state shared across scenes; the first instance creates the banner and interstitial,
/// and later instances skip that.
/// </summary>
public class MyAdsManager : MonoBehaviour {

	private static BannerView bannerView;
    private static AdRequest request;
    public static InterstitialAd interstitial;

    public static int GetNumAdsShow()
    {
        return numAdsShow;
    }
    /// <summary>
    /// Placeholder ad unit IDs.
    /// </summary>
    private static string BANNERID = "ca-app-pub-0000000000000000/0000000000";
    private static string INTERSTITIALID = "ca-app-pub-0000000000000000/0000000000";
    public static string myURL = "market://search?q=pub:Sample+Publisher";

    private static int numAdsShow = 0;
    public static bool firstPlay = false;

    public static void ShowMoreGame()
    {
        Application.OpenURL(myURL);
    }
	
    void Awake()
    {
        // Creation happens only once because the static banner is kept after scene loads.
        if(bannerView != null) return;
        
        bannerView = new BannerView(BANNERID, AdSize.SmartBanner, AdPosition.Top);
        request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

        interstitial = new InterstitialAd(INTERSTITIALID);
        interstitial.OnAdClosed += HandleInterstitialClosed;  
        AdRequest request1 = new AdRequest.Builder().Build();
        interstitial.LoadAd(request1);
    }
	// Use this for initialization
	void Start () {
        HideBanner();
	}

    void NextScreen()
    {
        Application.LoadLevel("Home");
    }
	// Update is called once per frame
	void Update () {
	}

    public static void ShowBanner()
    {
        // In the editor both banner calls do nothing, so a null banner is never touched there.
        if(Application.isEditor) return;
        bannerView.Show();
    }

    public static void HideBanner()
    {
        if(Application.isEditor) return;
        bannerView.Hide();
    }

    public static void ShowInterStitial()
    {
        if(Application.isEditor) return;
        // Each interstitial shown is counted, so at most 4 are shown in a run.
        if (numAdsShow < 4)
        {
            if (interstitial.IsLoaded())
            {
                numAdsShow++;
                interstitial.Show();
            }
        }
    }

    /// <summary>
    /// An interstitial is used only once, so the closed one is destroyed and a new one is created
    /// and loaded after each close, and the handler is attached again.
    /// </summary>
    public void HandleInterstitialClosed(object sender, System.EventArgs args)  
    {
        interstitial.Destroy();
        interstitial = new InterstitialAd(INTERSTITIALID);
        interstitial.OnAdClosed += HandleInterstitialClosed;
        AdRequest request1 = new AdRequest.Builder().Build();
        interstitial.LoadAd(request1);

        Debug.Log("close called");
    }  

    void OnDestroy()
    {
        if(Application.isEditor) return;
    }

}
