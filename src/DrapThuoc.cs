/*
 * Turns moving the pointer over the enabled 2D collider into a rub. Each counted change of pointer
 * position grows the object by 0.01 per axis until its x scale reaches 0.7. After that, each
 * change lowers the alpha of this sprite and the vetran sprite by 0.01. Once alpha is 0.3 or less,
 * it plays the finish sound, spawns particles, activates NextControl and destroys the help object,
 * vetran and itself. The help object hides during rubbing and comes back on button release.
 */
using UnityEngine;

public class DrapThuoc : MonoBehaviour {

    public GameObject Help;

	// Use this for initialization
    SpriteRenderer render;
    SpriteRenderer renderVetran;

    public GameObject Control;

    public GameObject particles;
    public GameObject vetran;

    public ActiveToPlay NextControl;

    private bool finishXoathuoc;

	void Awake () {
        render = GetComponent<SpriteRenderer>();
        renderVetran = vetran.GetComponent<SpriteRenderer>();

        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioStar();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Time.timeScale == 0) return;

        CheckDragThuocxoa();
	}

    /// <summary>
    /// touch1 and touch2 hold two pointer samples, and Vector3.zero marks an empty slot.
    /// </summary>
    Vector3 touch1 = Vector3.zero;
    Vector3 touch2 = Vector3.zero;
    private void CheckDragThuocxoa()
    {
        if(collider2D.enabled && !finishXoathuoc)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if(collider2D.OverlapPoint(new Vector2(touchPos.x, touchPos.y)))
            {
                // On the first sample both slots get the same point, so nothing happens; a later
                // frame with a different point fills touch2 and counts as one rub step, after
                // which both slots are cleared.
                if(touch1 == Vector3.zero)
                    touch1 = touchPos;
                if(touch1 != Vector3.zero)
                    touch2 = touchPos;

                if(touch1 != Vector3.zero && touch2 != Vector3.zero && touch1 != touch2)
                {
                    if(Help != null) Help.SetActive(false);

                    touch1 = Vector3.zero;
                    touch2 = Vector3.zero;
                    if(transform.localScale.x < 0.7f)
                    {
                        // Example: starting from a scale of 0.5, it takes about 20 rub steps to
                        // pass 0.7, and then fading begins.
                        transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y + 0.01f, transform.localScale.z);
                    }
                    else
                    {
                        Color c = render.color;
                        // Example: from full alpha 1 it takes about 70 fade steps to drop to 0.3.
                        if(c.a > 0.3f)
                        {
                            c = new Color(c.r, c.g, c.b, c.a - 0.01f);
                            render.color = c;
                            renderVetran.color = c;
                            GetComponent<SpriteRenderer>().color = c;
                        }
                        else
                        {
                            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();

                            Instantiate(particles);

                            NextControl.Active();

                            Destroy(Help);
                            Destroy(vetran);
                            Destroy(gameObject);
                        }
                    }
                }
            }
        }

        if(Input.GetMouseButtonUp(0))
        {
            // The help object reappears on release while the sprite still has any alpha.
            if(render.color.a > 0)
            {
                if(Help != null) Help.SetActive(true);
            }
        }
    }
}
