using UnityEngine;

public class Maysieuam : MonoBehaviour {
	public GameObject Target;
	public GameObject eff;
	public GameObject parent;
	public GameObject Help;
	public GameObject thuoceff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reaching the target shows the effect and removes the tool, its hint and the medicine effect
	/// in one step.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			Destroy(Help);
			eff.SetActive(true);
			Destroy(thuoceff);
			Destroy(parent);
		}
	}
}
