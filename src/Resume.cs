/*
 * Undoes the pause from ResumePopup: release restores the button's size, sets Time.timeScale back
 * to 1, clears isPause, shows the crosshair, fire and hit and miss objects again, and hides the
 * popup.
 */
using UnityEngine;

public class Resume : MonoBehaviour {

	public GameObject popup;
	public GameObject cursor;
	public GameObject fire;
	public GameObject hitmiss;
	public AudioSource resmusic;

	void OnMouseDown()
	{
		resmusic.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
	}
	
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.05f,transform.localScale.y+0.05f,transform.localScale.z);
		Time.timeScale=1f;
		ResumePopup.isPause=false;
		cursor.SetActive(true);
		fire.SetActive(true);
		hitmiss.SetActive(true);
		popup.SetActive(false);
	}
}
