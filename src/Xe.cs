/*
 * Moves a cart between level slots with HOTween while the camera follows it. Awake places the cart
 * from the stored "Scene" value. NextScreen steps IndexLevelSelect up to at most 5, and BackScreen
 * steps it down to no less than 1. Each move disables the two buttons and spins the wheel
 * animators, and ActiveBT restores both when the tween ends.
 */
using UnityEngine;
using Holoville.HOTween;

public class Xe : MonoBehaviour {

	public float[] posLeft ;
	public float[] posRight ;
	public int IndexLevelSelect ;
	public Collider2D[] bts ;
	public GameObject CameraOJ ;
	public Animator[] banhxe ;
	public GameObject[] particles ;
	void Awake()
	{
		// A stored "Scene" from 0 to 5 picks the cart's start x; other values leave the cart where
		// it is.
		if(PlayerPrefs.GetInt("Scene") == 0)
		{
			transform.position = new Vector3(posLeft[0],transform.position.y,transform.position.z) ;
		} else if(PlayerPrefs.GetInt("Scene") == 1)
		{
			transform.position = new Vector3(posLeft[1],transform.position.y,transform.position.z) ;
		}else if(PlayerPrefs.GetInt("Scene") == 2)
		{
			transform.position = new Vector3(posLeft[2],transform.position.y,transform.position.z) ;
		}
		else if(PlayerPrefs.GetInt("Scene") == 3)
		{
			transform.position = new Vector3(posLeft[3],transform.position.y,transform.position.z) ;
		}
		else if(PlayerPrefs.GetInt("Scene") == 4)
		{
			transform.position = new Vector3(posLeft[4],transform.position.y,transform.position.z) ;
		}
		else if(PlayerPrefs.GetInt("Scene") == 5)
		{
			transform.position = new Vector3(posLeft[5],transform.position.y,transform.position.z) ;
		}

		// The raw value is kept even outside 0 to 5, where the cart was not moved.
		IndexLevelSelect = PlayerPrefs.GetInt("Scene");
	}
	void Update () 
	{
		// After MoveNext (scale x 1) the camera sits one unit ahead of the cart; after MoveBack (x
		// -1) it matches the cart's x.
		if(transform.localScale.x == 1)
		{
			CameraOJ.transform.position = new Vector3(
			transform.position.x +1 , CameraOJ.transform.position.y,CameraOJ.transform.position.z);
		}
		else
		{
			CameraOJ.transform.position = new Vector3(
				transform.position.x, CameraOJ.transform.position.y,CameraOJ.transform.position.z);
		}
	}
	void NextScreen()
	{
		if(IndexLevelSelect < 5)
		{
		IndexLevelSelect ++ ;
		
		// The buttons stay off until ActiveBT runs at the tween's end, so a second move can't
		// start mid-tween.
		DisActiveBT() ;

		MoveNext(IndexLevelSelect) ;
	}
	}
	void BackScreen()
	{
	    
		if(IndexLevelSelect > 1)
		{
			IndexLevelSelect -- ;
			DisActiveBT() ;
			MoveBack(IndexLevelSelect) ;
		}
	}
	void MoveNext(int NextLevelIndex)
	{
		particles[0].SetActive(true) ;
		banhxe[0].enabled = true;
		banhxe[1].enabled = true ;
		transform.localScale = new Vector3(1,1,1) ;
		Vector3 endPos = new Vector3(posLeft[NextLevelIndex],transform.position.y,transform.position.z) ;
		TweenParms parm = new TweenParms().Prop("position",endPos) ;
		HOTween.To(transform, 2, parm) ;
		// The Invoke delay matches the tween's 2-second duration.
		Invoke("ActiveBT",2) ;
	}
	void MoveBack(int NextLevelIndex)
	{
		particles[1].SetActive(true) ;
		banhxe[0].enabled = true;
		banhxe[1].enabled = true;
		transform.localScale = new Vector3(-1,1,1) ;
		// Going back uses posRight one index lower, e.g. moving from 3 to 2 tweens the cart to
		// posRight[1].
		Vector3 endPos = new Vector3(posRight[NextLevelIndex - 1],transform.position.y,transform.position.z) ;
		TweenParms parm = new TweenParms().Prop("position",endPos) ;
		HOTween.To(transform, 1.5f, parm) ;
		Invoke("ActiveBT",1.5f) ;	

	}
	void ActiveBT()
	{
		particles[0].SetActive(false) ;
		particles[1].SetActive(false) ;
		bts[0].enabled = true;
		bts[1].enabled = true ;
		banhxe[0].enabled = false ;
		banhxe[1].enabled = false ;
	}

	void DisActiveBT()
	{
		bts[0].enabled = false;
		bts[1].enabled = false ;
	}

}
