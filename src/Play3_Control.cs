/*
 * Keeps help hints and item colliders as parallel arrays. ShowHelp leaves only the chosen hint
 * visible and enables the collider with the same index; the shown callers use indices 0 to 6.
 */
using UnityEngine;

public class Play3_Control : MonoBehaviour {
	public GameObject[] Helps;
	public Collider2D[] collidersItem;
	public bool CleanVetban;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void ShowHelp(int index)
	{
		foreach(GameObject help in Helps)
		{
			help.SetActive(false);
		}
		Helps[index].SetActive(true);
		collidersItem[index].enabled = true;
	}
	public void ActiveAllCollider()
	{
		foreach(Collider2D collid in collidersItem)
		{
			collid.enabled = true;
		}
	}
}
