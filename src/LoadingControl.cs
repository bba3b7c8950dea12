using UnityEngine;

public class LoadingControl : MonoBehaviour {
    private float timez;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Fixed 10 degrees per frame, so spin speed follows frame rate.
        transform.Rotate(0, 0, -10f);
	}
}
