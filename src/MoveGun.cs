using UnityEngine;

public class MoveGun : MonoBehaviour {


	public float PlayerSpeed;
	private float rotationZ;
	private float rotationY;
	private float sensitivity = 2f; 


	
	/// <summary>
	/// Rotates the gun from the axis inputs, clamping Z to -5..35 and Y to -130..-30 degrees.
	/// </summary>
	void lockedRotation()
	{
		rotationZ +=Input.GetAxis ("Vertical") *sensitivity;
		rotationY +=Input.GetAxis ("Horizontal") *sensitivity;
		rotationZ =Mathf.Clamp (rotationZ, -5f,35f);
		rotationY =Mathf.Clamp (rotationY, -130f,-30f);
		transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,rotationZ);
		transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,rotationY,transform.localEulerAngles.z);
	}
	
	
	void Update () 
	{
		lockedRotation();
	}
	
}
