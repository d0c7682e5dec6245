/*
 * Handles press and release the same way as Home, and release also sets Time.timeScale back to 1,
 * since a pause leaves it at 0 across scene loads.
 */
using UnityEngine;

public class HomeGUo : MonoBehaviour {
	public AudioSource hmemusic;
	
	void OnMouseDown()
	{
		hmemusic.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
	}
	
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.05f,transform.localScale.y+0.05f,transform.localScale.z);
		fireBullet.timeleft=60f;
		Time.timeScale=1f;
		Application.LoadLevel("main1");
	}
}
