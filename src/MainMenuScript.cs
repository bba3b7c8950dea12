/*
 * Rotates panelRotation about Z by rotateSpeed degrees each frame, so the speed follows the frame
 * rate.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	public GameObject panelRotation;
	public float rotateSpeed = 4;

	void Update () 
	{
		panelRotation.transform.Rotate (new Vector3 (0, 0, rotateSpeed));
	}
}
