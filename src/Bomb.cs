using UnityEngine;

/// <summary>
/// The bomb's code: six random digits that the keypad must enter.
/// </summary>
public class Bomb : MonoBehaviour {

	public static string inputString, randomString;
	public static bool dead, enter;

	void Start () {
		randomString = string.Empty;
		for (int i = 0; i < 6; i++) {
			randomString += Random.Range (0, 10);
		}
		inputString = string.Empty;
		dead = false;
		enter = false;
	}
}
