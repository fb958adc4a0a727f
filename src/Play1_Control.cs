/*
 * Shared play-scene state: flags such as IsAction and IsMilk that other scripts read, plus helpers
 * that show the help object or activate the item control at a given array index.
 */
using UnityEngine;

public class Play1_Control : MonoBehaviour {

    public GameObject[] Helps;
    public ActiveToPlay[] ItemControls;
    public bool[] FinishActions;

    public bool IsEatting;
    public bool IsMilk;

    public bool IsAction;

    public bool DosuaDone = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowHelpItem(int indexItem)
    {
        Helps[indexItem].SetActive(true);
    }

    public void ActiveNextControl(int indexItem)
    {
        ItemControls[indexItem].Active();
    }
}
