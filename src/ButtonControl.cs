/*
 * Generic menu button that grows to 1.1 scale while hovered. On a click it plays a click sound if
 * a BG object exists, then sends the method named in MethodCallback to this GameObject. The
 * callbacks load scenes and store the chosen scene number in PlayerPrefs.
 */
using UnityEngine;

public class ButtonControl : MonoBehaviour {
	public string MethodCallback;
	
	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseEnter() {
		transform.localScale = new Vector3 (1.1f, 1.1f, 1);
	}
	void OnMouseUpAsButton() {
		if(Time.timeScale == 0)
			return;
		transform.localScale = new Vector3(1, 1, 1);
		
		if(GameObject.Find("BG") != null)
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		// SendMessage reaches every component on this GameObject, private methods included, so the
		// callbacks below can be named here. A name with no receiver logs an error.
		SendMessage(MethodCallback);
	}
	void OnMouseExit() {
		transform.localScale = new Vector3(1, 1, 1);
	}

	void HideBanner ()
	{
		MyAdsManager.HideBanner();
	}
	void Play ()
    {
        HideBanner();
        PlayerPrefs.SetInt("Scene", 0);
        Application.LoadLevel("SelectScreen");
	}
	void MoreGame ()
    {
		
		MyAdsManager.ShowMoreGame();
	}
	void Home ()
    {
		Application.LoadLevel("Home");
	}
	void LoadLevelSelect ()
    {
		Application.LoadLevel("SelectScreen");
	}
	
	void PlayGame1 () {
        PlayerPrefs.SetInt("Scene", 1);
		Application.LoadLevel("Loading");
		
	}
	void PlayGame2 () {
        // PlayGame2 to PlayGame5 each write an UnlockLevelN flag of 1 before loading the Loading
        // scene.
        PlayerPrefs.SetInt("UnlockLevel2", 1);
        PlayerPrefs.SetInt("Scene", 2);
		Application.LoadLevel("Loading");
	}
	void PlayGame3 () {
        PlayerPrefs.SetInt("UnlockLevel3", 1);
        PlayerPrefs.SetInt("Scene", 3);
		Application.LoadLevel("Loading");
	}
	void PlayGame4 () {
        PlayerPrefs.SetInt("UnlockLevel4", 1);
        PlayerPrefs.SetInt("Scene", 4);
		Application.LoadLevel("Loading");
	}
	void PlayGame5 () {
        PlayerPrefs.SetInt("UnlockLevel5", 1);
        PlayerPrefs.SetInt("Scene", 5);
		Application.LoadLevel("Loading");
	}
}
