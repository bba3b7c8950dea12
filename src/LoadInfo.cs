using UnityEngine;

public class LoadInfo {

	// Stores the volumes under the keys RamboState starts from.
	public static void saveMusic () {
		PlayerPrefs.SetFloat ("musicVol", RamboState.musicVol);
		PlayerPrefs.SetFloat ("sfxVol", RamboState.sfxVol);
		PlayerPrefs.Save ();
	}
}
