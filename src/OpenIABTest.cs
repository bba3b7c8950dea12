/*
 * Turns a purchased sku into its in-game reward. ThanhcongIAB compares the sku against the
 * constants. The three dollar packs add to RamboState.dola and save it under "dola". The four gun
 * ids set gun_buy slots 9–12, save a "gunBuy" key plus the slot number as 1, and hide the matching
 * buy button if it is found. Any other sku, defined here or not, changes nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenIABTest : MonoBehaviour {
	
	/// <summary>
	/// The skus are compared with exact, case-sensitive string equality in ThanhcongIAB.
	/// </summary>
	public const string DOLAPACK_1 = "buydolla1";
	public const string DOLAPACK_2 = "buydolla2";
	public const string DOLAPACK_3 = "buydolla3";
	public const string DOLAPACK_4 = "buydola4";
	public const string BLOODPACK_1 = "buyblood1";
	public const string BLOODPACK_2 = "buyblood2";
	public const string BLOODPACK_3 = "buyblood3";
	public const string BLOODPACK_4 = "buyblood4";
	public const string REMOVE_ADS = "removeads";
	public const string BUYCLOTHERS1 = "buyclothers1";
	public const string BUYCLOTHERS2 = "buyclothers2";
	public const string BUYCLOTHERS3 = "buyclothers3";
	public const string BUYCLOTHERS4 = "buyclothers4";
	public const string BUYCLOTHERS5 = "buyclothers5";
	public const string BUYBAZOOKA = "buygun1";
	public const string BUYVIP1 = "buygun2";
	public const string BUYVIP2 = "buygun3";
	public const string BUYVIP3 = "buygun4";
	public const string UNLOCKMAP2="unlockmap2";
	public const string UNLOCKMAP3="unlockmap3";
	public const string UNLOCKMAP4="unlockmap4";
	public const string UNLOCKMAP5="unlockmap5";
	public const string UNLOCGUN="unlockgun";
	
	static Dictionary<string, int> eb;
	
	//Hàm này được gọi khi giao dịch thành công
	public static void ThanhcongIAB(string sku){
		if (sku==DOLAPACK_1){
			// Adds to the in-memory total first, then saves the new total. For example, a 96000
			// pack on a balance of 4000 saves 100000.
			RamboState.dola+=96000;
			PlayerPrefs.SetInt("dola",RamboState.dola);
		}
		if (sku==DOLAPACK_2){
			RamboState.dola+=158000;
			PlayerPrefs.SetInt("dola",RamboState.dola);
		}
		if (sku==DOLAPACK_3){
			RamboState.dola+=277000;
			PlayerPrefs.SetInt("dola",RamboState.dola);
		}
		if (sku == BUYBAZOOKA) {
			RamboState.gun_buy[9]=1;
			// The key becomes "gunBuy9". The in-memory flag and the saved flag are set together,
			// so they agree.
			PlayerPrefs.SetInt("gunBuy" + 9, 1);
			// Find returns null when the button is absent or inactive. In that case the guard
			// skips the hiding step.
			if(GameObject.Find("Button Buy Bazooka")!=null)
			{
				GameObject.Find("Button Buy Bazooka").SetActive(false);//Set false unibtn
			}
		}
		if (sku == BUYVIP1) {
			RamboState.gun_buy[10]=1;
			PlayerPrefs.SetInt("gunBuy" + 10, 1);
			if(GameObject.Find("Button Buy vip1")!=null)
			{
				GameObject.Find("Button Buy vip1").SetActive(false);//Set false unibtn
			}
		}
		if (sku == BUYVIP2) {
			RamboState.gun_buy[11]=1;
			PlayerPrefs.SetInt("gunBuy" + 11, 1);
			if(GameObject.Find("Button Buy vip2")!=null)
			{
				GameObject.Find("Button Buy vip2").SetActive(false);//Set false unibtn
			}
		}
		if (sku == BUYVIP3) {
			RamboState.gun_buy[12]=1;
			PlayerPrefs.SetInt("gunBuy" + 12, 1);
			if(GameObject.Find("Button Buy vip3")!=null)
			{
				GameObject.Find("Button Buy vip3").SetActive(false);//Set false unibtn
			}
		}
	}
	
}
