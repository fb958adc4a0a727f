/*
 * Four seconds after waking, with the baby set to state 2, the fish swims to (6, -1) over three
 * seconds. It then spawns particles, unlocks Play4_Control step 1 and destroys itself.
 */
using UnityEngine;
using Holoville.HOTween;

public class Fish : MonoBehaviour {

	public Play4_Control ControlFinal ;
	public GameObject particles ;
	public BabyState Baby ;
	void Awake()
	{
		Invoke("Move",4);
		Baby.SetStateBaby(2) ;
	}


	void Move()
	{
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		HOTween.To(transform, 3, new TweenParms().Prop("position", new Vector3(6, -1, 0)))
			.ApplyCallback(CallbackType.OnComplete,Kill);
	}
	void Kill()
	{
		Instantiate(particles);
		ControlFinal.ShowHelp(1) ;
		Destroy(gameObject);

	}
}
