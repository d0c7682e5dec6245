/*
 * A press plays a sound and shrinks the button by 0.05. Release restores the size, hides restart,
 * puts the shared 60-second clock back and loads the scene named main1.
 */
using UnityEngine;

public class Home : MonoBehaviour {

	public GameObject restart;
	public AudioSource homemus;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnMouseDown()
	{
		homemus.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
	}
	
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.05f,transform.localScale.y+0.05f,transform.localScale.z);
		restart.SetActive(false);
		fireBullet.timeleft=60f;
		Application.LoadLevel("main1");
	}
}
