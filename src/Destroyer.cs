/*
 * Call raises the static flag that GameControl reads to swap the active target.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

	void  Call()
	{		
		GameControl.isspawn=true;
	}
	
}
