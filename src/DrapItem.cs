/*
 * Makes a sprite react to a click on its 2D collider in one of four ways chosen by typeAction: it
 * sets an animator state, tweens position and scale and then notifies another object, shows a
 * linked object, or follows the pointer. Update runs the hit test, toggles the help objects and
 * plays the click sound, then applies the chosen action. While dragging, the object moves with the
 * pointer every frame. On button release RestorePosition puts it at positionDefaultToUse and
 * restores the help objects, the collider and the sorting order. Other scripts call StopMove to
 * end a drag early and keep the collider off.
 */
using UnityEngine;
using Holoville.HOTween;

public class DrapItem : MonoBehaviour {

	private Animator animator;

    public enum TypeAction { Drap = 0, PlayAnimation, CreatItemToPlay, AutoTween}
    public TypeAction typeAction = TypeAction.PlayAnimation;
    public int stateActionToPlayAnimation = 0;

    public bool ShowHelp;
    public GameObject Help1;
    public GameObject Help2;
    public bool DisableCollider;
    public bool SetAnimationDefault;
    public int StateAnimationDefault;
    public bool DisableWhenCreatItem;
    public Vector3 Scale_AutoTween;
    public Vector3 PosTarget_AutoTween;
    public string SendMessFinish_AutoTween;
    public GameObject ObjectSendMess_AutoTween;
    
    public GameObject ItemToPlay;

    private Vector3 positionDefault;
    public Vector3 positionDefaultToUse;
    public int layerDrap;
    /// <summary>
    /// Sorting order read in Awake and put back by RestorePosition; it stays 0 when there is no
    /// renderer.
    /// </summary>
    private int layerDefault = 0;

    private bool move;


	// Use this for initialization
	void Awake () {
		animator = GetComponent<Animator>();

        positionDefault = transform.position;

        if(this.renderer != null)
        {
            layerDefault = this.renderer.sortingOrder;
        }
	}
	
	// Use this for initialization
	void Start () {

	}

    public void ShowHelpBegin()
    {
        Help1.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {	
        // A zero time scale is the paused state set by the quit dialog, so clicks and drags are
        // ignored then.
        if(Time.timeScale == 0) return;

		if(Input.GetMouseButtonDown(0)){
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The screen point is converted to world space and only x and y are tested, because
			// the collider is 2D.
			if(collider2D.OverlapPoint(new Vector2(touchPos.x, touchPos.y)))
            {
                if(ShowHelp)
                {
                    if(Help1 != null) 
                        Help1.SetActive(false);
                    if(Help2 != null) 
                        Help2.SetActive(true);
                }

                if (GameObject.Find("BG") != null)
                {
                    GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
                }

                if(DisableWhenCreatItem)
                {
                    // Deactivating the object stops later Update calls, but the rest of this
                    // handler still runs in this frame.
                    gameObject.SetActive(false);
                }

                if(DisableCollider) collider2D.enabled = false;

				// When this flag and PlayAnimation are both set, the action's state set just below
				// overwrites this default in the same frame.
				if(SetAnimationDefault) animator.SetInteger("state", StateAnimationDefault);

                if(typeAction == TypeAction.PlayAnimation)
                {
                    animator.SetInteger("state", stateActionToPlayAnimation);
                }
                else if(typeAction == TypeAction.AutoTween)
                {
                    // Position and local scale move together to their targets over 1.5 seconds,
                    // and on completion the callback sends the configured message.
                    TweenParms tp = new TweenParms().Prop("position", PosTarget_AutoTween).Prop("localScale", Scale_AutoTween );
                    
                    HOTween.To(transform, 1.5f, tp).
                        ApplyCallback(CallbackType.OnComplete, SendMessWhenFinishAutoTween);
                }
                else if(typeAction == TypeAction.CreatItemToPlay)
                {
                    ItemToPlay.SetActive(true);
                }
                else if(typeAction == TypeAction.Drap)
                {
                    // From now on the object follows the pointer each frame until the button is
                    // released, and the raised sorting order draws it over the others while it is
                    // dragged.
                    move = true;
                    if(this.renderer != null)
                    {
                        this.renderer.sortingOrder = layerDrap;
                    }
                }
			}
		}

        if(move)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps the current z, so dragging only changes x and y.
            transform.position = new Vector3(touchPos.x, touchPos.y, transform.position.z);
        }

        if(Input.GetMouseButtonUp(0))
        {
            if(move)
            {
                move = false;
                // A release ends the drag only if one is running, so a release after StopMove does
                // nothing here.
                RestorePosition();
            }
        }
	}

    private void SendMessWhenFinishAutoTween()
    {
        // DontRequireReceiver avoids an error when the target has no method with that name.
        if(ObjectSendMess_AutoTween != null) ObjectSendMess_AutoTween.SendMessage(SendMessFinish_AutoTween, SendMessageOptions.DontRequireReceiver);
    }

    public void RestorePosition()
    {
        if (Help2 != null)
        {
            Help2.SetActive(false);
        }
        if(SetAnimationDefault) GetComponent<Animator>().SetInteger("state", 0);

        // A Lerp factor of 1 returns the end point, so the object jumps straight to
        // positionDefaultToUse.
        transform.position = Vector3.Lerp(transform.position, positionDefaultToUse, 1);

        if (Help1 != null)
        {
            Help1.SetActive(true);
        }
        collider2D.enabled = true;
        // Re-enables the collider again after one second, unless a StopMove cancels it in the
        // meantime.
        Invoke("ActiveCollider", 1);

        if(this.renderer != null)
        {
            this.renderer.sortingOrder = layerDefault;
        }
    }

    void ActiveCollider()
    {
        collider2D.enabled = true;
    }

    public void StopMove()
    {
        collider2D.enabled = false;
        // Cancels the pending ActiveCollider call from RestorePosition so the collider stays off;
        // CancelInvoke with no name stops every pending Invoke on this script.
        CancelInvoke();
        move = false;
        if (Help2 != null)
        {
            Help2.SetActive(false);
        }
    }
}
