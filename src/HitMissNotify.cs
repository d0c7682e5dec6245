/*
 * Shows or hides three indicator objects each frame to match the static hit, head-hit and miss
 * flags that bullet collisions set and Destroy clears.
 */
using UnityEngine;

public class HitMissNotify : MonoBehaviour {

	public static bool isHit;
	public static bool isMiss;
	public static bool isHeadHit;
	public GameObject hit;
	public GameObject miss;
	public GameObject headHit;
	// Use this for initialization
	void Start () {
		// Static fields outlive a scene reload, so each load starts with all three indicators off.
		isHit=false;
		isMiss=false;
		isHeadHit=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isHit==true){
			hit.SetActive(true);
		}
		else if(isHit==false){
			hit.SetActive(false);
		}
		if(isHeadHit==true){
			headHit.SetActive(true);
		}
		else if(isHeadHit==false){
			headHit.SetActive(false);
		}
		if(isMiss==true){
			miss.SetActive(true);
		}
		else if(isMiss==false){
			miss.SetActive(false);
		}
	}
}
