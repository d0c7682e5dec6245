/*
 * Playnow starts the hit and splash sounds together.
 */
using UnityEngine;

public class Playmusic : MonoBehaviour
{
	public AudioSource hit;
	public AudioSource splash;

	void Playnow ()
	{
		hit.Play ();
		splash.Play ();
	}
}
