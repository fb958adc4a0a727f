/*
 * RandomGR activates grs[0] or grs[1] at random, since Random.Range(0,2) returns only 0 or 1.
 */
using UnityEngine;

public class RandomGroupTi : MonoBehaviour {

	public GameObject[] grs ;
	public GameObject Help ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void RandomGR()
	{
		int index = Random.Range(0,2) ;
		grs[index].SetActive(true) ;
	}
	void ShowHelp()
	{
		Help.SetActive(true);
	}
}
