/*
 * Pressing it sets control.IsAction. ActiveColliderThuoc makes Thuoc clickable, clears IsEatting
 * and IsAction, shows Help and destroys this object.
 */
using UnityEngine;

public class Kemxoa : MonoBehaviour {
	public Play1_Control control;
	public GameObject Thuoc;
	public GameObject Help;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown () {
		if(Time.timeScale == 0)
			return;
		control.IsAction = true;
	}
	void ActiveThuoc ()
	{
		Thuoc.SetActive(true);
	}
	void ActiveColliderThuoc ()
	{
		Thuoc.collider2D.enabled = true;
		control.IsEatting = false;
		Help.SetActive(true);
		control.IsAction = false;
		Destroy(this.gameObject);
	}
}
