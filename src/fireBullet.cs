/*
 * Runs a round: it counts down a 60-second clock, fires a bullet on a double tap while any of six
 * shots remain, and shows replay when time or ammo runs out. Each frame getTouchFire counts ended
 * touches first, then checkNextTap times the 0.3-second window between them. A head hit in
 * Collisiondetection raises isResetArray, and resetArray answers by refilling all six ammo icons.
 */
using UnityEngine;

public class fireBullet : MonoBehaviour {
	
	public static float speed=5f;
	public static  float timeleft=60.0f;
	public GameObject gun;
	public GameObject bult;
	public GameObject[] ball=new GameObject[6];
	public static bool isMove=false;
	public static bool isCursPos;
	private GameObject bullet;
	
	public static bool isResetArray;
	/// <summary>
	/// ballIndex indexes the six ammo icons and shotsFired counts shots; both return to 0 on reload.
	/// </summary>
	public static int ballIndex;
	public GameObject replay;
	public UnityEngine.UI.Text timertext;
	public GameObject main;
	public GameObject cursor;
	public GameObject pause;
	public GameObject timer;
	public AudioSource firemusic;

	public AudioSource gunload;

	public static int shotsFired;
	private float timeC;
	private float nextTapTime;
	private int tt;
	private bool isNextTap;
	private int fingerCount;
	// Use this for initialization
	void Start () 
	{
		replay.SetActive(false);
		isNextTap=false;
		fingerCount=0;
		isCursPos=false;
		nextTapTime=0f;
		timeleft=60f;
		ballIndex=0;
		shotsFired=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		getTouchFire();
		checkNextTap();
		// The display rounds the value, so 12.6 seconds shows as 13.
		timeleft -= Time.deltaTime;
		timertext.text = "Time Left:  " + Mathf.RoundToInt(timeleft);
		resetArray();
		// Three seconds after the sixth shot, unless a head hit has refilled the ammo first, time
		// is set to zero. The next frame takes it below zero, and the block after this one then
		// hides main.
		if(shotsFired==6)
		{
			timeC+=Time.deltaTime;
			if(timeC>3f)
			{
				timeleft=0f;
				pause.SetActive (false);
				timer.SetActive (false);
				replay.SetActive(true);
				timeC=0f;
			}
		}
		if(timeleft<0f)
		{
			timeleft=0f;
			replay.SetActive(true);
			main.SetActive(false);
			pause.SetActive(false);
		}
		
	}
	
	void resetArray()
	{
		if(isResetArray==true)
		{
			for(int i=0;i<6;i++)
			{
				ball[i].SetActive(true);
			}
			gunload.Play();
			ballIndex=0;
			shotsFired=0;
			timeC=0f;
			isResetArray=false;
		}
	}
	
	
	/// <summary>
	/// This gives press feedback on the fire button only; shots come from touches in getTouchFire.
	/// </summary>
	void OnMouseDown()
	{
		firemusic.Play ();
		transform.localScale=new Vector3(transform.localScale.x-0.02f, transform.localScale.y-0.02f, transform.localScale.z);
		
	}
	void OnMouseUp()
	{
		transform.localScale=new Vector3(transform.localScale.x+0.02f, transform.localScale.y+0.02f, transform.localScale.z);
	}
	
	
	void getTouchFire()
	{

		bool isFire=false;
		// A touch counts once, on the frame it ends or is cancelled, and the first one opens the
		// window by zeroing nextTapTime.
		foreach(Touch touch in Input.touches) 
		{
			
			if (touch.phase == TouchPhase.Ended || touch.phase ==TouchPhase.Canceled)
			{
				fingerCount++;
				if (fingerCount == 1) {
					nextTapTime = 0;
					isNextTap = true;
				}
				print("Printing FingerCount in If Cond   "+fingerCount);
			}
			
		}
		print("Printing FingerCount out of Cond  "+fingerCount);
		
		// Two taps within the window fire once, or nothing with no ammo left; taps on the fire or pause buttons
		// count too.
		if(fingerCount>=2)
		{
			isFire=true;
			fingerCount=0;
		}
		// shotsFired<6 caps shots at six, so ballIndex never indexes past ball[5].
		if (isFire && shotsFired<6)
		{
			ball[ballIndex].SetActive(false);
			ballIndex++;
			isMove=true;
			isCursPos=true;
			bullet=new GameObject();
			Debug.Log("Instantiating Bullets");
			bullet=(GameObject)Instantiate(bult);
			bullet.transform.position=gun.transform.position;
			shotsFired++;
			isFire=false;
		}
		
	}
	
	void checkNextTap(){
		
		if (isNextTap) {
			
			nextTapTime+=Time.deltaTime;
			
			// A lone tap older than 0.3 seconds is dropped. For example, a tap ending at 0 s makes
			// the count 1, and a second one ending at 0.2 s makes it 2 and fires. A second tap
			// ending at 0.4 s instead finds the count reset and starts over as a new first tap.
			if(nextTapTime>0.3f && fingerCount==1){
				
				fingerCount=0;
			}else if(nextTapTime>0.3f && fingerCount==2){
				nextTapTime=0f;
				isNextTap=false;
				
			}
			
			
			
		}
	 
	}
	
}
