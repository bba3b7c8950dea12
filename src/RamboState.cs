using UnityEngine;

/// <summary>
/// The game's state, shared by every scene. What the scripts save to PlayerPrefs starts from its saved
/// value; the rest starts at zero.
/// </summary>
public static class RamboState {

	public const int GAME_PLAY = 0, GAME_PAUSE = 1;
	public const int RAMBO_NUP = 2, RAMBO_LUUDAN = 3, RAMBO_SUNG = 4;

	public static int dola = PlayerPrefs.GetInt ("dola", 0);
	public static int qualitys = PlayerPrefs.GetInt ("qualitys", 4);
	public static int check_huongdan = PlayerPrefs.GetInt ("huongdan", 0);
	public static int level, state_map, mode, state_continue, check_story, dailyCount, saveme_free, state_clothes;
	public static int bullet, max_bullet, state_sung, number_grenede, number_shield, number_vip;
	public static int state, state_vukhi, Game_state, lockmap2, lockmap3, lockmap4, lockmap5;

	public static float musicVol = PlayerPrefs.GetFloat ("musicVol", 1);
	public static float sfxVol = PlayerPrefs.GetFloat ("sfxVol", 1);
	public static float hp_rambo, HP_RAMBO, score;

	public static bool check_continue_map, check_iab, check_vip, check_next;

	// Index = level - 1.
	public static int[] state_level1 = new int[50];
	public static int[] state_level2 = new int[50];
	public static int[] state_level3 = new int[50];
	public static int[] gun_buy = new int[13];

	static RamboState () {
		for (int i = 0; i < gun_buy.Length; i++) {
			gun_buy [i] = PlayerPrefs.GetInt ("gunBuy" + i, 0);
		}
	}
}
