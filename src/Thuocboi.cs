/*
 * ShowThuoc plays a sound and shows the effect object. NextItem sends parent back to its default
 * position and activates NextControl to start the next step.
 */
using UnityEngine;

public class Thuocboi : MonoBehaviour {

	public GameObject thuoceff ;
	public GameObject NextControl ;
	public GameObject parent ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ShowThuoc()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishScreen();
		thuoceff.SetActive(true);
	}
	void NextItem()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
		parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
		NextControl.SetActive(true);
	}
}
