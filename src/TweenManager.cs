/*
 * Moves its object with one-second HOTween tweens, either to posNew or back to the position
 * captured in Awake.
 */
using UnityEngine;
using Holoville.HOTween;

public class TweenManager : MonoBehaviour {
	public Vector3 posNew;
	private Vector3 posDf;
	public bool ActiveAnimator;
	private bool destroy;
	void Awake () {
		posDf = transform.position;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void MoveToNewPosition()
	{
		TweenParms parmsMove = new TweenParms ();
		parmsMove.Prop ("position", posNew);
		HOTween.To(transform, 1f, parmsMove);
	}
	public void MoveToPositionDefault(bool des)
	{
		// Kill reads this field when the tween ends, so a second call before completion overrides
		// the first call's flag.
		destroy = des;
		TweenParms parmsMove = new TweenParms ();
		parmsMove.Prop ("position", posDf);
		HOTween.To(transform, 1f, parmsMove).ApplyCallback(CallbackType.OnComplete, Kill);
	}
	void Kill()
	{
		if(ActiveAnimator)
		{
			GetComponent<Animator>().enabled = true;
		}
		if(destroy)
		{
			Destroy(this.gameObject);
		}
	}
	public void SetPositionDefault()
	{
		// Snaps back at once, with no tween and no Kill callback.
		this.transform.position = posDf;
	}
}
