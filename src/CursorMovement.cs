/*
 * Lets the player drag the crosshair with the pointer, and each frame nudges it 0.1 units back
 * toward the area marked by four limit objects. OnMouseDown records the crosshair's screen depth
 * and the grab offset, and OnMouseDrag then uses both to follow the pointer.
 */
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
public class CursorMovement : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	float speed=5f;
	
	float mapX=100f;
	float mapY=100f;
	
	float maxX;
	float minX;
	float maxY;
	float minY;
	
	public GameObject upLim;
	public GameObject dnLim;
	public GameObject riLim;
	public GameObject leLim;
	public GameObject startHelp;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// These are soft bounds, not a clamp: past a limit the crosshair walks back 0.1 per frame, so
	/// being 0.35 beyond leLim's x takes four frames. leLim and upLim bound x and y from above, and
	/// riLim and dnLim bound them from below.
	/// </summary>
	void Update ()
	{
		if(transform.position.x>=leLim.transform.position.x)
		{
			 transform.position= new Vector3(transform.position.x-0.1f,transform.position.y,transform.position.z);
		}
		if(transform.position.x<=riLim.transform.position.x)
		{
			transform.position= new Vector3(transform.position.x+0.1f,transform.position.y,transform.position.z);
		}
		if(transform.position.y>=upLim.transform.position.y)
		{
			 transform.position= new Vector3(transform.position.x,transform.position.y-0.1f,transform.position.z);
		}
		if(transform.position.y<=dnLim.transform.position.y)
		{
			transform.position= new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z);
		}
		}
	
	void OnMouseDown ()
	{
		// Keeping the crosshair's screen z makes ScreenToWorldPoint map the pointer onto the
		// crosshair's own depth plane.
		screenPoint =Camera.main.WorldToScreenPoint (gameObject.transform.position);
		
		// offset keeps the grab point's distance from the crosshair, so the drag below moves it with
		// the finger.
		offset = gameObject.transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y ,screenPoint.z));
		startHelp.SetActive(false);
	}
	
	
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint, curPosition;
		
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
		
		transform.position = curPosition + offset;
		
	}
}
