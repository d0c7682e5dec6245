/*
 * A start button: press plays plmusic and shrinks it by 0.05. Release restores the size, sets the
 * shared clock to 60 seconds, shows main, pause and timer, and hides ply.
 */
using UnityEngine;

public class SetActive : MonoBehaviour {

	public GameObject main;
	public GameObject ply;
	public GameObject pause;
	public GameObject timer;
	public AudioSource plmusic;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnMouseDown()
	{
		plmusic.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.05f,transform.localScale.y-0.05f,transform.localScale.z);
	}
	
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.05f,transform.localScale.y+0.05f,transform.localScale.z);
		// timeleft is static and keeps its old value across rounds, so it is set again before the
		// timer is shown.
		fireBullet.timeleft=60f;
		main.SetActive (true);
		ply.SetActive (false);
		pause.SetActive(true);
		timer.SetActive (true);
	}
}
