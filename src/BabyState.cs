using UnityEngine;

/// <summary>
/// Drives the baby's face through three animators and a sound; state codes 0 to 3 map to SmileDf,
/// Cry, Smile and Drink.
/// </summary>
public class BabyState : MonoBehaviour
{
    public Animator HeadAni;
	public Animator MouthAni;
	public Animator EyeAni;
	public enum StateBaby {Smile, Cry, SmileDf, Drink};
	public StateBaby state = StateBaby.SmileDf;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void SetStateBaby (int i)
	{
		// Values outside 0 to 3 do nothing. Smile and Drink fall back to SmileDf after 2 and 5
		// seconds via Invoke; a new state cancels a pending fall back.
		CancelInvoke();
		switch (i) {
		case 0:
			state = StateBaby.SmileDf;
			GetComponent<SoundEffect>().StopAudioEffect();
			SetAnimator(0,0,0);
			break;
		case 1:
			state = StateBaby.Cry;
			GetComponent<SoundEffect>().PlayAudioCry();
			SetAnimator(1,2,1);
			break;
		case 2:
			state = StateBaby.Smile;
			GetComponent<SoundEffect>().PlayAudioSmile();
			SetAnimator(0,1,0);
			Invoke("RestoreState", 2f);
			break;
		case 3:
			GetComponent<SoundEffect>().PlayAudioDrink();
			state = StateBaby.Drink;
			SetAnimator(0,3,0);
			Invoke("RestoreState", 5f);
			break;
		default:
			break;
		}
	}
	private void RestoreState ()
	{
		SetStateBaby(0);
	}
	private void SetAnimator (int state_Head, int state_Mouth, int state_Eye)
	{
		HeadAni.SetInteger("state", state_Head);
		MouthAni.SetInteger("state", state_Mouth);
		EyeAni.SetInteger("state", state_Eye);
		
	}
}
