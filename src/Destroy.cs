/*
 * DestroyGameObject removes its object, lets targets swap again and clears all three hit and miss
 * flags.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

	void  DestroyGameObject()
	{
		Destroy(gameObject);
		GameControl.isAnimationRunning=true;
		HitMissNotify.isHit=false;
		HitMissNotify.isHeadHit=false;
		HitMissNotify.isMiss=false;
	}
	
}
