using UnityEngine;

/// <summary>
/// The tutorial's step, read and moved on by the HUD.
/// </summary>
public class TutorialControl : MonoBehaviour {

	public int state;
}
