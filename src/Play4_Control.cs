/*
 * Holds a scene's hint and item lists. ShowHelp(i) and ShowHelpStar(i) each show hint i and enable
 * the collider of item i.
 */
using UnityEngine;

public class Play4_Control : MonoBehaviour {

	public GameObject[] Helps ;
	public GameObject[] Items ;
	public bool IsUsing ;

	public GameObject[] HelpStar ;
	public GameObject[] ItemStar ;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Callers pass 1 to 5, so Helps and Items need at least six entries.
	/// </summary>
	public void ShowHelp(int index )
	{
		Helps[index].SetActive(true) ;
		Items[index].collider2D.enabled = true ;
	}

	public void ShowHelpStar(int index )
	{
		HelpStar[index].SetActive(true) ;
		ItemStar[index].collider2D.enabled = true ;
	}
}
