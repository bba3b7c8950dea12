using UnityEngine;

public class Dailygift : MonoBehaviour {

	public static System.TimeSpan difference;

	// Time since the LastPlay the menu stores; with none stored the gift is due.
	public void check () {
		string lastPlay = PlayerPrefs.GetString ("LastPlay", "");
		difference = System.DateTime.Now - (lastPlay == "" ? System.DateTime.MinValue : System.DateTime.Parse (lastPlay));
	}
}
