using UnityEngine;

/// <summary>
/// A locked tool: greyed and collider off until Active shows it at full colour and makes it
/// tappable.
/// </summary>
public class ActiveToPlay : MonoBehaviour {
	public GameObject Help;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Active ()
	{
		if(Help != null)
			Help.SetActive(true);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		this.collider2D.enabled = true;
	}
}
