using UnityEngine;

/// <summary>
/// Awake can set the sorting order and schedule self-destruction timeLife seconds later.
/// </summary>
public class SortingLayer : MonoBehaviour {

    public bool IsSorting;

    public bool IsDestroy;

    public int layer;

    public float timeLife;
	// Use this for initialization
	void Awake () {
        if (IsSorting)
        {
            // Needs a Renderer on the object when IsSorting is set.
            renderer.sortingOrder = layer;
        }

        if(IsDestroy)
        {
            Invoke("Kill", timeLife);
        }
	}

    void Kill()
    {
        Destroy(gameObject);
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
