/*
 * Starts the object at a random orientation, then moves it steadily along its own local axis.
 */
using UnityEngine;

public class CFX3_Demo_Translate : MonoBehaviour 
{
	public bool gravity=false;
	private Vector3 dir;

	public float speed = 30f;
	public  Vector3 rotation = Vector3.forward;
	public  Vector3 axis = Vector3.forward;
	void Start () 
	{
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
		// Zeroes the random angle on any axis whose rotation component is 0.
		dir.Scale(rotation);
		transform.localEulerAngles = dir;
	}
	void Update () 
	{
		transform.Translate(axis * speed * Time.deltaTime, Space.Self);
	}
}
