/*
 * Press shrinks the button and plays a sound; release reloads the current scene, which replaces
 * the button instead of regrowing it.
 */
using UnityEngine;

public class Replay : MonoBehaviour {

	public GameObject main;
	public GameObject timer;
	public AudioSource msp;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{
		msp.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
	}
	
	void OnMouseUp()
	{	
		Application.LoadLevel(Application.loadedLevel);
	}
}
