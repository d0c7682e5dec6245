//Script attached to the bulit making the destruction
using UnityEngine;

/// <summary>
/// Moves one fired bullet toward the crosshair and turns its first collision into one of three
/// results shared through static flags.
/// </summary>
public class Collisiondetection : MonoBehaviour  {
	
	public GameObject splash;
	private GameObject splh;
	private int increment=0;
	private bool synchHit;
	public bool isMove=false;
	private GameObject cursor;
	private GameObject tempCursPos;

	// Use this for initialization
	void Start () 
	{
	cursor=GameObject.Find("target-red");
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{				
		goAhead();		
		
		// Both steps run every frame: MoveTowards goes at most 20 units per second toward the
		// object named target-red, which Start finds once, and after the moove trigger goAhead
		// adds a fixed one-unit local step each frame.
		movebult();
		
	}
	
	
	
	void goAhead()
	{
		if (isMove == true)
		{
			transform.Translate (0.0f,-1.0f,0.0f);
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Each branch clears the static move flag and places the splash at the bullet's position,
	/// which can still be read after Destroy because destruction waits until the end of the frame.
	/// A result flag is set only if no other result is already showing. A head hit also stops
	/// target swapping and asks fireBullet to refill the ammo, while a body hit only stops
	/// swapping.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		Debug.Log("findit"+col.gameObject.tag);
		if(col.gameObject.tag=="Head")
		{
			fireBullet.isMove=false;
			Destroy(gameObject);
			splh=Instantiate(splash)as GameObject;
			Debug.Log(transform.position);
			splh.transform.position=gameObject.transform.position;
			if(HitMissNotify.isMiss==true||HitMissNotify.isHit==true)
			{
				HitMissNotify.isHeadHit=false;	
			}
			else
			{
				HitMissNotify.isHeadHit=true;
				GameControl.isAnimationRunning=false;
				fireBullet.isResetArray=true;
			}
			
			Debug.Log(col);
			
		}
		else if(col.gameObject.tag=="moodi")
		{
			
			Debug.Log(col);
			fireBullet.isMove=false;
			Destroy(gameObject);
			splh=Instantiate(splash)as GameObject;
			Debug.Log(transform.position);
			splh.transform.position=gameObject.transform.position;
			if(HitMissNotify.isMiss==true||HitMissNotify.isHeadHit==true)
			{
				HitMissNotify.isHit=false;	
			}
			else
			{
				HitMissNotify.isHit=true;
				GameControl.isAnimationRunning=false;
			}
			
		}
		
		else if(col.gameObject.tag=="hurdle")
		{	
			
			Debug.Log("findit");
			fireBullet.isMove=false;
			Destroy(gameObject);
			splh=Instantiate(splash)as GameObject;
			Debug.Log(transform.position);
			splh.transform.position=gameObject.transform.position;
			if((HitMissNotify.isHit==true||HitMissNotify.isHeadHit==true))
			{
				HitMissNotify.isMiss=false;
			}
			else
			{
				HitMissNotify.isMiss=true;
			}
		}
		
	}
	
	
	/// <summary>
	/// The moove trigger starts the extra forward step, and moveEnd ends the shot without setting
	/// any result flag.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="moove")
		{
			isMove=true;
		}
		else if(col.gameObject.tag=="moveEnd")
		{
			fireBullet.isMove=false;
			isMove=false;
			Destroy(gameObject);
			Debug.Log(transform.position);
		}
	}
	void movebult()
	{
		transform.position = Vector3.MoveTowards(transform.position, cursor.transform.position, 20f * Time.deltaTime);
		
	}
	
	
}
