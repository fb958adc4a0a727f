/*
 * Shows a promo image taken from the LoadXmlImage and TestConnect components on "LoadAdsApp".
 * isFirst selects mySprite and GooglePlayId, otherwise mySpriteEnd and GooglePlayIdEnd. Awake
 * hides the object when there is no connection or the chosen sprite or id is missing. gotoLink
 * removes the object and opens the app's store page.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {

	public SpriteRenderer myXmlImage ;
	public bool isFirst ;
	TestConnect Testconnect ;
	LoadXmlImage loadXmlImage ;
	void Awake()
	{
		if(isFirst)
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			
			
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			
			// SetActive(false) does not end Awake, so the Connected branch below still runs.
			if(!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				gameObject.SetActive(false);
			}
			
			if(Testconnect.Connected)
			{
				if(loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null)
				{
					gameObject.SetActive(false);
				}
				else
					myXmlImage.sprite = loadXmlImage.mySprite;
			}
		}
		else
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
			
			
			Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			
			if(!Testconnect.InternetConnect() || !Testconnect.Connected)
			{
				gameObject.SetActive(false);
			}
			
			if(Testconnect.Connected)
			{
				if(loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null)
				{
					gameObject.SetActive(false);
				}
				else
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
			}
		}
	}
	void gotoLink()
	{
		if(isFirst)
		{
			if(loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null)
			{
				Destroy(gameObject);
				// The market: scheme opens the Play Store listing on Android; Destroy takes effect
				// at the end of the frame, after OpenURL is called.
				Application.OpenURL("market://details?id="+loadXmlImage.GooglePlayId);
			}
		}
		else
		{
			if(loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null)
			{
				Destroy(gameObject);
				Application.OpenURL("market://details?id="+loadXmlImage.GooglePlayIdEnd);
			}
		}
	}
	void DestroyXmlImage()
	{
		Destroy(gameObject);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
