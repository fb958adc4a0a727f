/*
 * Makes a star draggable, sharing Play4_Control.IsUsing as a lock so only one item is carried at a
 * time. A press inside the collider starts a drag, and the star then follows the pointer. On
 * release, RestorePosition returns it to positionDefaultToUse and frees the lock a second later.
 * Dropping it on Target instead finishes the star and unlocks the next star or, after the last,
 * step 2.
 */
using UnityEngine;

public class ItemSao : MonoBehaviour {

	public GameObject Help1 ;
	public GameObject Help2 ;
	Vector3 positionDefault ;
	public int layerDrap ;
	int layerDefault ;
	public Vector3 positionDefaultToUse ;
	public Play4_Control ControlFinal ;
	public GameObject Target ;
	public GameObject Particles ;
	public GameObject gr_starActive ;
	public GameObject Table ;
	bool move ;
	public int NextStarIndex ;

	void Awake() 
	{
		positionDefault = transform.position ;
		if(renderer != null)
		{
			layerDefault = renderer.sortingOrder;
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
		{
			return ;
		}
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			if(collider2D.OverlapPoint(new Vector2(mousePos.x,mousePos.y)))
			{
				if(!ControlFinal.IsUsing )
				{
					if(GameObject.Find("BG") != null)
					{
						GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
					}
					ControlFinal.IsUsing = true ;
					if(Help1 != null)
					{
						Help1.SetActive(false) ;
					}

					if(Help2 != null)
					{
						Help2.SetActive(true);
					}

					if(renderer != null)
					{
						// layerDrap raises the sorting order so the star draws above others while
						// carried; ActiveCollider puts back the order read in Awake.
						renderer.sortingOrder = layerDrap;
					}
					if(GameObject.Find("BG") != null)
					{
						GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
					}

					move = true ;
				}
			}
		}
		if(move)
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Keeping z stops the star from taking the camera-derived depth from
			// ScreenToWorldPoint.
			transform.position = new Vector3(
				mousePos.x,
				mousePos.y,
				transform.position.z);

		}
		if(Input.GetMouseButtonUp(0) && move)
		{
			move = false ;
			RestorePosition();

		}
	}

	public void RestorePosition()
	{
		if(Help2 != null)
		{
			Help2.SetActive(false);
		}
		// A Lerp factor of 1 returns the end point, so the star jumps straight back rather than
		// gliding.
		transform.position = Vector3.Lerp(transform.position,positionDefaultToUse,1);
		if(Help1 != null)
		{
			Help1.SetActive(true);
		}
		// The lock and raised sorting order last one more second, until ActiveCollider releases
		// them.
		Invoke("ActiveCollider",1);
	}
	void ActiveCollider()
	{
		ControlFinal.IsUsing = false ;
		collider2D.enabled = true ;
		if(renderer != null)
		{
			renderer.sortingOrder = layerDefault;
		}
	}
	public void StopMove()
	{
		collider2D.enabled = false ;
		move = false ;
		if(Help2 != null)
		{
			Help2.SetActive(false);
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == Target.gameObject.name)
		{
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			GetComponent<Animator>().SetInteger("state",1) ;
			StopMove();
			Destroy(Help2);
			ControlFinal.IsUsing = false ;
			Instantiate(Particles) ;
			transform.parent = null ;
			transform.position = other.transform.position ;
			if(gr_starActive != null)
			{
				gr_starActive.SetActive(true);
			}
			// NextStarIndex 0 to 4 arms HelpStar and ItemStar at that index. For example, 4 arms
			// the fifth star, while 5 opens step 2 and tweens Table back.
			if(NextStarIndex < 5)
			{
				ControlFinal.ShowHelpStar(NextStarIndex) ;
			}
			else 
			{
				GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioRutvatpham();
				ControlFinal.ShowHelp(2) ;
				Table.GetComponent<TweenManager>().MoveToPositionDefault(true);
			}
		}
	}
}
