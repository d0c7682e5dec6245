/*
 * Drives the menu buttons by raycasting from the pointer on press and again on release. A press
 * shrinks the hit object's x and y by 0.02 and plays its sound. A release grows it back by the
 * same amount and performs the action: start the game scene, switch between the main menu and the
 * panel behind More, open or close the exit popup, quit, or open an external store page. Because
 * the two phases raycast separately, the size is restored only when the pointer goes up over the
 * same object.
 */
using UnityEngine;

public class GuiTouch : MonoBehaviour {

	/// <summary>
	/// cross, popup and maingui are the panels toggled on release, and maingui is hidden whenever
	/// either of the other two is shown.
	/// </summary>
	public GameObject cross;
	public GameObject popup;
	public GameObject maingui;
	public AudioSource pmusic,bmusic;
	public AudioSource more,exit,yes;
	/// <summary>
	/// Each button has its own press sound, and bmusic is shared by several presses and releases.
	/// </summary>
	public AudioSource fast,tery,fairy,jet;
	

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0)){
			print("Mouse is down");
			RaycastHit hit;
			// play, More and Exit are matched by tag and the rest by name. Each test is a separate
			// if, so an object that matches both a tag and a name runs both branches.
			if( Physics.Raycast( Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				Debug.Log("Hit "+hit.transform.gameObject.name);
				if(hit.transform.gameObject.tag=="play")
				{	
					pmusic.Play();
					// The shrink is relative, so only the matching +0.02 on release brings back
					// the original size, and nothing clamps it.
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
					
				}
				
				if(hit.transform.gameObject.tag=="More")
				{	
					more.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
				}
				// Cross, NO and Cross 1 all play bmusic on press and play nothing on release.
				if(hit.transform.gameObject.name=="Cross")
				{	
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
					
				}
				if(hit.transform.gameObject.tag=="Exit")
				{	
					exit.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
					
				}
				
				if(hit.transform.gameObject.name=="Yes")
				{	
					yes.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
					
				}
				if(hit.transform.gameObject.name=="NO")
				{	
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
				}
				if(hit.transform.gameObject.name=="Cross 1")
				{	
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);
				}
				
				if(hit.transform.gameObject.name=="jet fighter")
				{	
					jet.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);

				}
				if(hit.transform.gameObject.name=="terryfish")
				{	
					tery.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);

				}
				if(hit.transform.gameObject.name=="fairy")
				{	
					fairy.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);

				}
				if(hit.transform.gameObject.name=="car7")
				{	
					fast.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x-0.02f,go.transform.localScale.y-0.02f,go.transform.localScale.z);

				}
				
			}
			else
			{
				Debug.Log("No hit");
				
				
			}
			
			Debug.Log("Mouse is down");
			
		}


		
		// Release repeats the raycast at the current pointer position, so dragging off a button
		// before letting go skips its action.
		if(Input.GetMouseButtonUp(0))
		{
			print("Mouse is down");
			RaycastHit hit;
			if( Physics.Raycast( Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				Debug.Log("Hit "+hit.transform.gameObject.name);
				if(hit.transform.gameObject.tag=="play")
				{
					// play, More and Exit play bmusic again on release, after their own press
					// sound.
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					// Starts the scene named main; control returns from the call, so the remaining
					// checks in this Update still run.
					Application.LoadLevel("main");
					Debug.Log("It's working!");
					
				}
				
				if(hit.transform.gameObject.tag=="More")
				{	
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					// More swaps the main menu for the cross panel, and the Cross release below
					// reverses it.
					cross.SetActive(true);
					maingui.SetActive(false);

				}
				if(hit.transform.gameObject.name=="Cross")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					cross.SetActive(false);
					maingui.SetActive(true);
					
				}
				
				if(hit.transform.gameObject.tag=="Exit")
				{	
					bmusic.Play();
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					// Exit opens the confirmation popup. Yes then quits, while NO and Cross 1 both
					// close it and bring back the main menu.
					popup.SetActive(true);
					maingui.SetActive(false);
					
				}
				
				if(hit.transform.gameObject.name=="Yes")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					// Application.Quit does nothing in the editor, so the popup stays open there.
					Application.Quit();
					
				}
				if(hit.transform.gameObject.name=="NO")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					popup.SetActive(false);
					maingui.SetActive(true);
				}
				if(hit.transform.gameObject.name=="Cross 1")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					popup.SetActive(false);
					maingui.SetActive(true);
				}
				
				if(hit.transform.gameObject.name=="jet fighter")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					// Each of the four promo buttons opens its store page through
					// Application.OpenURL, and the press phase gave each one its own sound.
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.GalaxyJetFighter&hl=en");

				}
				if(hit.transform.gameObject.name=="terryfish")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.terryfish&hl=en");

				}
				if(hit.transform.gameObject.name=="fairy")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fairyjunglefly&hl=en");

				}
				if(hit.transform.gameObject.name=="car7")
				{	
					GameObject go=hit.transform.gameObject;
					go.transform.localScale=new Vector3(go.transform.localScale.x+0.02f,go.transform.localScale.y+0.02f,go.transform.localScale.z);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games&hl=en");
				}
				
			}
			else
			{
				Debug.Log("No hit");
				
				
			}
			
			Debug.Log("Mouse is down");
			
		}
		
		
	}
}
