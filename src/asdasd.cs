using UnityEngine;
public class asdasd : MonoBehaviour {

	// Use this for initialization
	void Start () {

// This forces a 5:3 aspect (1.6666666) on the camera named "Main Camera1".
GameObject.Find("Main Camera1").GetComponent<Camera>().aspect = 1.6666666f;
}

	
	// Update is called once per frame
	void Update () {
	
	}
    }
