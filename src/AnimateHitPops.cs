/*
 * Pulses the object's x and y scale every 0.13 seconds, alternating a 0.04 shrink with a 0.04
 * regrowth, so its size flips between the original and 0.04 smaller, starting with the shrink.
 */
using UnityEngine;

public class AnimateHitPops : MonoBehaviour {

	private float timeCount;
	private bool isSmall=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timeCount+=Time.deltaTime;
		if(timeCount>0.13f)
		{
			makeItAnimate();
			timeCount=0f;
		}	
	}

	void makeItAnimate()
	{
		if(isSmall)
		{
			transform.localScale=new Vector3(transform.localScale.x-0.04f,transform.localScale.y-0.04f,transform.localScale.z);
			isSmall=false;
		}
		else if(isSmall==false)
		{
			transform.localScale=new Vector3(transform.localScale.x+0.04f,transform.localScale.y+0.04f,transform.localScale.z);
			isSmall=true;
		}
	}
}
