/*
 * Sets up each scene's screen. On start it fixes the main camera's width-to-height ratio at about
 * 1.667, makes each GraphicRaycaster found treat 2D and 3D objects as blocking, and shows or hides
 * the banner according to EnableBanner. On Escape it closes the first open popup among the two
 * terms-of-use panels and the xmlTems object, and toggles the quit dialog only when none of them
 * is open. showQuitDialog pauses audio and sets Time.timeScale to 0 while the dialog is shown, and
 * undoes both when it hides the dialog.
 */
using UnityEngine;
using UnityEngine.UI;


public class FullScreen : MonoBehaviour {

	// Use this for initialization
    public GameObject DialogQuit;
    void Start () {
        GameObject.Find ("Main Camera").GetComponent<Camera>().aspect = 1.6666666666666666666666666666667f;
        
        gr = FindObjectsOfType(typeof(GraphicRaycaster)) as GraphicRaycaster[];
        if (gr != null)
        {
            foreach (var raycaster in gr)
            {
               raycaster.blockingObjects = GraphicRaycaster.BlockingObjects.TwoD | GraphicRaycaster.BlockingObjects.ThreeD;
            }
        }

        if (EnableBanner)
        {
            MyAdsManager.ShowBanner();
        }
        else
        {
            MyAdsManager.HideBanner();
        }
    }
	
    GraphicRaycaster[] gr;

    public bool EnableBanner = false;

	// Update is called once per frame
	void Update () {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // The order of these checks sets priority, so the second terms panel is closed before
            // the first.
            if(GameObject.Find("TermOfUse2") != null && GameObject.Find("TermOfUse2").activeSelf)
            {
                GameObject.Find("TermOfUse2").GetComponent<TermOfUse>().ClosePopup();
            }
            else if(GameObject.Find("TermOfUse1") != null && GameObject.Find("TermOfUse1").activeSelf)
            {
                GameObject.Find("TermOfUse1").GetComponent<TermOfUse>().ClosePopup();
            }
            else if(GameObject.Find("xmlTems") != null && GameObject.Find("xmlTems").activeSelf)
            {
                GameObject.Find("xmlTems").SetActive(false);
            }
            else 
            if (this.DialogQuit != null)
            {
                showQuitDialog();
            }
        }
    }

    public void showQuitDialog()
    {
        if (!this.DialogQuit.activeInHierarchy)
        {
            AudioListener.pause = true;
            Time.timeScale = 0;
            
            if (EnableBanner)
            {
                MyAdsManager.HideBanner();
            }
            this.DialogQuit.SetActive(true);
        }
        else
        {
            AudioListener.pause = false;
            Time.timeScale = 1;
            
            if (EnableBanner)
            {
                MyAdsManager.ShowBanner();
            }
            this.DialogQuit.SetActive(false);
        }
    }
}
