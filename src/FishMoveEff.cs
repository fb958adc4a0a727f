/*
 * Moves objects back and forth without end using HOTween: each tween's OnComplete starts the
 * opposite move. Fish travel left and right, and other objects travel up and down. Each target is
 * an offset from CameraTransform taken when that leg starts. Each leg also gets a random duration,
 * so the speed changes from leg to leg.
 */
using UnityEngine;
using Holoville.HOTween;

public class FishMoveEff : MonoBehaviour {
	private bool MoveDirectAwakeLeft;
	private bool MoveDirectAwakeUp;
	public Transform CameraTransform;
	private float time;
	public bool isNotFish;
	// Use this for initialization
	void Start ()
	{
		// n is 0 or 1. When it is 0, both flags are set, so the first leg goes left or up about
		// half the time.
		int n = UnityEngine.Random.Range(0, 2);
		if(n == 0) {
			MoveDirectAwakeLeft = true;
			MoveDirectAwakeUp = true;
		}
		if(!isNotFish) {
			if(MoveDirectAwakeLeft) 
				MoveLeft();
			else
				MoveRight();
		}
		else {
			if(MoveDirectAwakeUp)
				MoveUp();
			else
				MoveDown();
		}
	}
	private void MoveLeft ()
	{
		time = UnityEngine.Random.Range(7f, 13f);
		// Scale x is 1 going left and -1 going right, which mirrors the sprite to face the way it
		// travels.
		transform.localScale = new Vector3(1, 1, 1);
		Holoville.HOTween.HOTween.To(this.transform, time, 
									 new TweenParms().Prop("position", new Vector3(CameraTransform.position.x - 5, transform.position.y, transform.position.z)).
									 Ease(EaseType.Linear)).
									 ApplyCallback(CallbackType.OnComplete, MoveRight);		
	}
	private void MoveRight ()
	{
		time = UnityEngine.Random.Range(7f, 13f);
		transform.localScale = new Vector3(-1, 1, 1);
		Holoville.HOTween.HOTween.To(this.transform, time, 
									 new TweenParms().Prop("position", new Vector3(CameraTransform.position.x + 5, transform.position.y, transform.position.z)).
									 Ease(EaseType.Linear)).ApplyCallback(CallbackType.OnComplete, MoveLeft);		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	private void MoveUp ()
	{
		time = UnityEngine.Random.Range(10f, 13f);
		transform.localScale = new Vector3(1, 1, 1);
		// Vertical legs also drift x by up to 0.1 either way. For example, with the camera at y 0,
		// the legs aim for y -3 and then +3.
		Holoville.HOTween.HOTween.To(this.transform, time, 
									 new TweenParms().Prop("position", new Vector3(transform.position.x + UnityEngine.Random.Range(-0.1f, 0.1f), CameraTransform.position.y - 3, transform.position.z)).
									 Ease(EaseType.Linear)).ApplyCallback(CallbackType.OnComplete, MoveDown);		
	}
	private void MoveDown ()
	{
		time = UnityEngine.Random.Range(10f, 13f);
		transform.localScale = new Vector3(1, 1, 1);
		Holoville.HOTween.HOTween.To(this.transform, time, 
									 new TweenParms().Prop("position", new Vector3(transform.position.x + UnityEngine.Random.Range(-0.1f, 0.1f), CameraTransform.position.y + 3, transform.position.z)).
									 Ease(EaseType.Linear)).ApplyCallback(CallbackType.OnComplete, MoveUp);		
	}
}
