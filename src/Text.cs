using UnityEngine;

/// <summary>
/// Floating text, such as the money a coin gives.
/// </summary>
public class Text : MonoBehaviour {

	public string text;

	public void setText (string number) {
		text = number;
	}
}
