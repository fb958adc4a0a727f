/*
 * A tap removes the hint, disables the collider and plays animation state 1. Two seconds later the
 * object tweens to posMove at unit scale over 1.5 seconds. On completion it spawns particles,
 * activates Nextcontrol and sends parent back.
 */
using UnityEngine;
using Holoville.HOTween;

public class ShowHelpOngtiem : MonoBehaviour {

	public GameObject parent ;
	public Vector3 posMove ;
	public GameObject Nextcontrol ;
	public GameObject particles ;
	public GameObject Help ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		if(Time.timeScale == 0)
		{
			return ;
		}
		// Presses are ignored while this component is disabled.
		if(!enabled)
		{
			return ;
		}
		Destroy(Help) ;
		collider2D.enabled = false ;
		GetComponent<Animator>().SetInteger("state",1);
		Invoke("Restore",2);

	}
	void Restore()
	{
		TweenParms parm = new TweenParms();
		parm.Prop("position",posMove);
		parm.Prop("localScale",new Vector3(1,1,1));
		HOTween.To(transform,1.5f,parm).ApplyCallback(CallbackType.OnComplete,Next);
	}
	void Next()
	{
		Instantiate(particles) ;
		if(Nextcontrol != null)
		{
			Nextcontrol.SetActive(true);
		}
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
		parent.GetComponent<TweenManager>().MoveToPositionDefault(true);
	}
}
