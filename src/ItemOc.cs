/*
 * On reaching Target, the dragged item snaps onto it, stops dragging and shows its music effect.
 * It also sets the baby to state 2, unlocks Play4_Control step 5 and sends parent back to its
 * default place.
 */
using UnityEngine;

public class ItemOc : MonoBehaviour {

	public GameObject particles ;
	public GameObject effNhac ;
	public Play4_Control ControlFinal ;
	public GameObject Target ;
	public GameObject parent ;
	public GameObject Help ;
	public BabyState Baby ;
	void ActiveColliderOc()
	{
		if(Help != null)
		{
			Help.SetActive(true);
		}
		collider2D.enabled = true ;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == Target.gameObject.name)
		{
			Baby.SetStateBaby(2);
			transform.position = Target.transform.position ;
			GetComponent<DrapItem>().StopMove() ;
			effNhac.SetActive(true);
			Instantiate(particles) ;
			// Detaching first keeps the item on Target while parent tweens away.
			transform.parent = null ;
			ControlFinal.ShowHelp(5) ;
			parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
			GetComponent<SoundEffect>().PlayAudioFinishAction();
		}
	}
}
