/*
 * Shows one of six targets and, while swapping is allowed, moves to a random one each time isspawn
 * is raised, then lowers the flag.
 */
using UnityEngine;

public class GameControl : MonoBehaviour {

	public static bool isspawn;
	public static bool isAnimationRunning;
	private int current;
	public GameObject[] array= new GameObject[6];

	// Use this for initialization
	void Start () 
	{
		isAnimationRunning=true;
		array[current].SetActive (true);
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		MakeRandomSpawn();
		
	}
	
	void MakeRandomSpawn()
	{
		if(isAnimationRunning==true)
		{
			if(isspawn==true)
			{
				int temp=current;
				current= Random.Range(0,6);
				
			
				// Deactivating before activating keeps the target visible when Range picks the
				// same index; the int overload of Range never returns 6.
				array[temp].SetActive(false);
				array[current].SetActive(true);
			
			
				isspawn=false;
		
		}
		}
		
	}
}
