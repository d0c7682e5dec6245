/*
 * The pause button: release freezes time and hides the crosshair, fire and hit and miss objects
 * while showing the popup that Resume later closes.
 */
using UnityEngine;

public class ResumePopup : MonoBehaviour {
	
	public GameObject popup;
	public GameObject cursor;
	public GameObject fire;
	public GameObject hitmiss;
	public AudioSource musicps;
	public static bool isPause;
	// Use this for initialization
	void Start () 
	{
		isPause=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	void OnMouseDown()
	{
		musicps.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
		
	}
	
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.05f,transform.localScale.y+0.05f,transform.localScale.z);
		// With timeScale at 0, deltaTime is 0, so the fireBullet clock and other deltaTime-driven
		// code stand still even though Update keeps running.
		Time.timeScale=0;
		cursor.SetActive(false);
		fire.SetActive(false);
		hitmiss.SetActive(false);
		popup.SetActive(true);
	}
	
	
}
