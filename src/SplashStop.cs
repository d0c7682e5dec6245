/*
 * Istsound and Secondsound play the splash sounds, and StopSplash hides this object while
 * revealing background and gui.
 */
using UnityEngine;

public class SplashStop : MonoBehaviour {

	public GameObject background;
	public GameObject gui;
	public AudioSource mock;
	public AudioSource hit;
	public AudioSource splash;


	void Istsound () {
		mock.Play ();
	}
	
	void Secondsound () {
		hit.Play ();
		splash.Play ();
	}
	void StopSplash()
	{
		gameObject.SetActive(false);
		background.SetActive(true);
		gui.SetActive(true);
	}
}
