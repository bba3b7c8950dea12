// Stand-in for the ad banner service (not rebuilt): it only knows whether its banner shows.
using UnityEngine;

public class AdmobControl : MonoBehaviour {
	public bool showBanner = true;

	public void hideBaner () {
		showBanner = false;
	}
}
