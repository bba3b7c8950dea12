/*
 * After the sprite has stayed at full opacity for 0.5 s, fades it out over one second, resetting
 * the timer once invisible.
 */
using UnityEngine;

public class IconHeadShotControl : MonoBehaviour {

	private float time;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GetComponent<dfSprite> ().Opacity == 1) {
			time += Time.deltaTime;
		}
		if (GetComponent<dfSprite> ().Opacity <= 0) {
			time = 0;
		}
		if (time >= 0.5f) {
			GetComponent<dfSprite> ().Opacity -= Time.deltaTime;
		}
	}
}
