/*
 * When a collider with the same name as Target enters the trigger, it ends the DrapItem drag,
 * snaps to PosFix, starts the note effect, stops the background music and plays the finish sound.
 * Seven seconds later NextItem stops that sound, activates NextControl, spawns particles, resumes
 * the music and destroys the object.
 */
using UnityEngine;

public class Maynghenhac : MonoBehaviour {
    public GameObject effNotnhac;
    public GameObject Target;
    public GameObject Particles;

    public Vector3 PosFix;

    public ActiveToPlay NextControl;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Matching is by name, so any object that shares the target's name triggers this.
        if (other.gameObject.name == Target.name)
        {
            GetComponent<DrapItem>().StopMove();

            transform.position = PosFix;

            if(effNotnhac != null) effNotnhac.SetActive(true);

            Invoke("NextItem", 7);

            if (GameObject.Find("BG") != null)
            {
                GameObject.Find("BG").GetComponent<Sound>().TurnoffSoundBG();
            }

            GetComponent<SoundEffect>().PlayAudioFinishAction();
        }
    }

    void NextItem()
    {
        GetComponent<SoundEffect>().StopAudioEffect();

        NextControl.Active();

        Instantiate(Particles);

        if (GameObject.Find("BG") != null)
        {
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioBG();
        }

        Destroy(gameObject);
    }
}
