/*
 * Polls the scene each frame to drive three cleaning steps: step 1 ends when "VetbanClean" is
 * gone, and steps 2 and 3 end when no "soapeff"-tagged object remains. Contact fades VetbanClean
 * until it is destroyed, and once ControlFinal.CleanVetban is set, contact flags soap effects for
 * removal instead. Each step shows its own help, closes the Voisen effect, disables that object's
 * collider and spawns particles.
 */
using UnityEngine;

public class CleanVetban : MonoBehaviour {
	public Play3_Control ControlFinal;
	public GameObject particles;
	public Voisen voisenOJ;
	public GameObject waterGr;
	private bool finishAction1;
	private bool finishAction2;
	private bool finishAction3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
		{
			return;
		}
		if(!finishAction1)
		{
			if(GameObject.Find("VetbanClean")==null)
			{
				ControlFinal.CleanVetban = true;
				FinishAction(1);
			}
		}
		else if(finishAction1 && !finishAction2)
		{
			if(GameObject.FindGameObjectWithTag("soapeff")==null)
			{
				FinishAction(2);
			}
		}
		else if(!finishAction3)
		{
			// Step 3 runs once, when no "soapeff" is left.
			if(GameObject.FindGameObjectWithTag("soapeff")==null)
			{
				FinishAction(3);
			}
		}
	}
	void FinishAction(int index)
	{
		if(index == 1)
		{
			finishAction1 = true;
			ControlFinal.ShowHelp(0);
		}
		else if(index == 2)
		{
			finishAction2 = true;
			ControlFinal.ShowHelp(2);
		}
		else if(index == 3)
		{
			waterGr.SetActive(true);
			finishAction3 = true;
			ControlFinal.ShowHelp(4);
		}
		voisenOJ.CloseEff();
		voisenOJ.gameObject.collider2D.enabled = false;
		Instantiate(particles);
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(!enabled)
		{
			return;
		}
		if(other.gameObject.name == "VetbanClean" && !ControlFinal.CleanVetban)
		{
			Color c = other.GetComponent<SpriteRenderer>().color;
			// At 0.006 per contact step, alpha falls from 1 to below 0 after about 167 steps.
			c = new Color(c.r,c.g,c.b,c.a - 0.006f);
			other.GetComponent<SpriteRenderer>().color = c;
			if(c.a < 0.0f)
			{
				Destroy(other.gameObject);
			}
		}
		else if(other.tag == "soapeff" && ControlFinal.CleanVetban)
		{
			other.GetComponent<SoapDestroy>().IsDestroy = true;
		}
	}
}
