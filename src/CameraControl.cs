using UnityEngine;

/// <summary>
/// check_rung shakes the camera for 0.3 s, then puts it back and clears the flag.
/// </summary>
public class CameraControl : MonoBehaviour {

	public bool check_rung;
	private float time_rung;
	private Vector3 goc;

	void Update () {
		if (!check_rung) {
			return;
		}
		if (time_rung == 0) {
			goc = transform.position;
		}
		time_rung += Time.deltaTime;
		if (time_rung < 0.3f) {
			transform.position = goc + new Vector3 (Random.Range (-0.1f, 0.1f), Random.Range (-0.1f, 0.1f), 0);
		} else {
			transform.position = goc;
			time_rung = 0;
			check_rung = false;
		}
	}
}
