using UnityEngine;

/// <summary>
/// Tapping shows the cream object and hides the other groups.
/// </summary>
public class KemxoaOJ : MonoBehaviour {
    public GameObject Kemxoaprefab;
    public GameObject[] grs_other;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUpAsButton()
    {
        // No taps while the game is paused.
        if(Time.timeScale == 0) return;

        Kemxoaprefab.SetActive(true);
        foreach (GameObject item in grs_other)
        {
            item.SetActive(false);
        }
    }
}
