using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour 
{
	public  Vector3 speed = new Vector3(0f, 40f, 0f);
	
	// Update is called once per frame
	void Update () 
	{
		// Speed is degrees per second per axis, independent of frame rate.
		transform.Rotate(speed * Time.deltaTime);
	}
}
