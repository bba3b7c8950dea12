/*
 * Shows a random tip, starts an async load of the gameplay scene chosen from RamboState.level, and
 * each frame spins the loader and prints the load progress as a percentage.
 */
using UnityEngine;
using System.Collections;

public class Loadingcontrol : MonoBehaviour {

	private string[] texts = {"Remember buy ammo before playing game","Trio missiles gun is one of the most powerful weapon in game",
		"Shield is used to protect from all damages","Thunder bolt is the best weapon","Be careful the red bullet from enemies",
		"Avatar will bring you more HP and dollar","Don’t shoot hostages",
		"Use FREE button to get more dollar in game","Don’t forget GET button in achievement board","Tap MORE for something special"};
	private AsyncOperation async;
	private int state_map;

	void Start () {

		// Random.Range with int arguments excludes the upper bound, so 0..9 covers all ten tips.
		GameObject.Find ("Tip").GetComponent<dfLabel> ().Text = texts [Random.Range(0,10)];
		StartCoroutine(Load());
	}
	/// <summary>
	/// StartCoroutine runs Load up to its first yield inside Start, so async is already assigned
	/// when Update first reads it.
	/// </summary>
	void Update () {
		transform.Rotate (0, 0, -3);
		// Progress above 87 percent is shown as 99%; e.g. progress 0.9 gives 90 and is displayed
		// as 99%.
		if ((int)(100 * async.progress) > 87 ) {
			GameObject.Find ("Text").GetComponent<dfLabel> ().Text = "99%";
		} else {
			GameObject.Find ("Text").GetComponent<dfLabel> ().Text = (int)(100 * async.progress) + "%";
		}
	}
	private IEnumerator Load() {

		// Levels 1–10 load Gameplay1, 11–20 Gameplay2, 21–30 Gameplay3, 31–40 Gameplay4 and above
		// 40 Gameplay5; zero or negative levels also load Gameplay1.
		if (RamboState.level < 11) {
			async = Application.LoadLevelAsync ("Gameplay1");
		}
		if (RamboState.level > 10 && RamboState.level < 21) {
			async = Application.LoadLevelAsync ("Gameplay2");
		}
		if (RamboState.level > 20 && RamboState.level < 31) {
			async = Application.LoadLevelAsync ("Gameplay3");
		}
		if (RamboState.level > 30 && RamboState.level < 41) {
			async = Application.LoadLevelAsync ("Gameplay4");
		}
		if (RamboState.level > 40) {
			async = Application.LoadLevelAsync ("Gameplay5");
		}
		yield return async;
	}
}
