/*
 * Raises alpha from 0 to 1 over fadeOutTime seconds, loads the level, then lowers it back over
 * fadeInTime and destroys its own object. The color is only stored here.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Fades to a colour, loads the level, fades back and removes itself.
/// </summary>
public class AutoFade : MonoBehaviour {

	public float alpha;
	public Color color;

	public static void LoadLevel (string level, float fadeOutTime, float fadeInTime, Color color) {
		AutoFade fade = new GameObject ("AutoFade").AddComponent<AutoFade> ();
		fade.color = color;
		fade.StartCoroutine (fade.Fade (level, fadeOutTime, fadeInTime));
	}

	private IEnumerator Fade (string level, float fadeOutTime, float fadeInTime) {
		while (alpha < 1) {
			yield return null;
			alpha += Time.deltaTime / fadeOutTime;
		}
		// Clamps any overshoot, such as 0.98 + 0.04 = 1.02, so the fade-in starts from exactly 1.
		alpha = 1;
		Application.LoadLevel (level);
		while (alpha > 0) {
			yield return null;
			alpha -= Time.deltaTime / fadeInTime;
		}
		Destroy (gameObject);
	}
}
