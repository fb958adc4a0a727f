/*
 * Pressing the object when the game is not paused sets animator state 1; SetDefaultAnimator resets
 * it to 0, and ActiveThuoc shows Thuockemeff.
 */
using UnityEngine;

public class KemxoaPrefab : MonoBehaviour {

    public GameObject Thuockemeff;
    Animator ani;
	void Awake () {
        ani = GetComponent<Animator>();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUpAsButton()
    {
        if(Time.timeScale == 0) return;

        ani.SetInteger("state", 1);
    }

    void SetDefaultAnimator()
    {
        ani.SetInteger("state", 0);
    }

    void ActiveThuoc()
    {
        Thuockemeff.SetActive(true);
    }
}
