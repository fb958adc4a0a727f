/*
 * When this child touches the object named like Target, it removes Help and pins the dragged
 * parent at a fixed spot, rotated 80 degrees. It also raises Component1's sorting order, disables
 * its own collider and shows ItemKeo with its help.
 */
using UnityEngine;

public class Kep : MonoBehaviour {
	public GameObject parent;
	public GameObject Target;
	public GameObject Component1;
	public GameObject Help;
	public GameObject ItemKeo;
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == Target.gameObject.name) {
			Destroy(Help);
			parent.GetComponent<DrapItem>().StopMove();
			parent.transform.position = new Vector3(1.91f, -1.4f, 0);
			parent.transform.rotation = Quaternion.Euler(0,0,80);
			Component1.renderer.sortingOrder = 7;
			transform.parent = null;
			collider2D.enabled = false;
			ItemKeo.SetActive(true);
			ItemKeo.GetComponent<ShowHelpItem>().ShowHelp();
		}
	}
}
