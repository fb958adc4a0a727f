using UnityEngine;

/// <summary>
/// When IsDestroy is set, stops the soap particles and destroys the object after one duration.
/// </summary>
public class SoapDestroy : MonoBehaviour {
	public bool IsDestroy;
	private ParticleSystem par;
	// Use this for initialization
	void Start () {
		par = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
		{
			return;
		}
		if(IsDestroy)
		{
			IsDestroy = false;
			// Not looping with zero start lifetime, no more visible particles appear during the
			// wait.
			par.loop = false;
			par.time = 0;
			par.startLifetime = 0;
			Invoke("KillParticles",par.duration);
		}
	}
	void KillParticles()
	{
		Destroy(gameObject);
	}
}
