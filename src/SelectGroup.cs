using UnityEngine;

/// <summary>
/// Group button: the first press while no action or milk feeding is under way disables its collider,
/// shows one of its groups (chosen at random when there are two), and hides the others.
/// </summary>
public class SelectGroup : MonoBehaviour {

    public GameObject[] myGr;

    public GameObject[] othersGr;
    public Play1_Control Control;

    public GameObject Help;
    public bool DestroyHelpWhenPress;

    private bool FirstPress;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUpAsButton()
    {
        if(Time.timeScale == 0) return;

        if (Help != null)
        {
            if(DestroyHelpWhenPress)
            {
                Destroy(Help);
            }
            else
            {
                Help.SetActive(false);
            }    
        }

        transform.localScale = new Vector3(1,1,1);

        if(FirstPress == false && !Control.IsAction && !Control.IsMilk)
        {
            FirstPress = true;
            // The collider is turned off after the first press that shows a group, so the button
            // works only once.
            collider2D.enabled = false;
        }
           

        if (GameObject.Find("BG") != null)
        {
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
        }

        if (!Control.IsAction)
        {
            if (!Control.IsMilk)
            {
                // With more than one group, only myGr[0] and myGr[1] are used; any extra entries
                // are ignored.
                if (myGr.Length == 1)
                {
                    myGr[0].SetActive(true);

                }
                else
                {
                    // Integer Range excludes the upper bound, so this gives 0 or 1.
                    int randomWho = Random.Range(0, 2);
                    if (randomWho == 0)
                    {
                        myGr[0].SetActive(true);
                        myGr[1].SetActive(false);
                    }
                    else
                    {
                        myGr[0].SetActive(false);
                        myGr[1].SetActive(true);
                    }
                }

                foreach (GameObject item in othersGr)
                {
                    if (item != null)
                    {
                        item.SetActive(false);
                    }
                }
            }
        }
    }

    void OnMouseEnter()
    {
        // Hover enlarges the button by 10%; the press resets it to 1.
        transform.localScale = new Vector3(1.1f, 1.1f, 1);
    }

    void OnMouseExit()
    {
        transform.localScale = new Vector3(1, 1, 1);
    }
}
