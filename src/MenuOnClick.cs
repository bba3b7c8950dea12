/*
 * Drives the main menu. Awake fixes the resolution and seeds the volume sliders, Start shows
 * either the daily gift panel or the menu, and OnClick switches panels, scenes and quality by
 * control name. Update copies slider values back to RamboState, handles Escape, and keeps the
 * confirm panel in step with the static isShowQuit. ConfirmQuitClick also sets isShowQuit.
 */
using UnityEngine;

public class MenuOnClick : MonoBehaviour {

	public GameObject OptionPanel, MenuPanel, DailyPanel, ConfirmPanel;
	public dfTweenVector3 optionTween, infoTween;
	public dfTweenGroup group;
	public dfProgressBar musicProgress, sfxProgress;
	public dfTweenVector2 show;

	/// <summary>
	/// Static so ConfirmQuitClick can toggle the quit confirmation; Update reconciles ConfirmPanel
	/// with it.
	/// </summary>
	public static bool isShowQuit;
	public static bool checkDaily;
	public float rotateSpeed = -4;

	void Awake()
	{
		Screen.SetResolution (800,480,true);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Seeding in Awake, before Update starts writing slider values back, keeps default slider
		// values from overwriting the stored volumes.
		musicProgress.Value = RamboState.musicVol;
		sfxProgress.Value = RamboState.sfxVol;
	}
	// Use this for initialization
	void Start () {
		// The PlayerPrefs value wins, and the current dailyCount is only the default when the key
		// is missing. A count of 1 opens the daily panel and stores the current time under
		// LastPlay.
		RamboState.dailyCount = PlayerPrefs.GetInt ("DailyCountDown", RamboState.dailyCount);
		if (RamboState.dailyCount == 1) 
		{
			DailyPanel.SetActive(true);
			OptionPanel.SetActive(false);
			MenuPanel.SetActive(false);

			PlayerPrefs.SetString("LastPlay", System.DateTime.Now.ToString());
		}

		// Runs after the block above, so a daily panel already active in the scene also hides the
		// menu; otherwise the menu shows and its tween group plays.
		if (DailyPanel.activeInHierarchy) {
			MenuPanel.SetActive(false);
			OptionPanel.SetActive(false);
			
		}
		else
		{
			MenuPanel.SetActive(true);
			OptionPanel.SetActive(false);
			group.Play();
		}
	}

	public void OnClick( dfControl control, dfMouseEventArgs mouseEvent )
	{
		GameObject.Find ("Click").GetComponent<SoundClick>().play();
		if (control.name == "Button Play") {
			GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
			Application.LoadLevel ("Mode");
		} else if (control.name == "Button MoreGame") {
			Application.OpenURL("http://www.windowsphone.com/vi-VN/store/publishers?publisherId=Syviro%2BStudio&appId=YOUR_APP_ID");
		} else if (control.name == "Button Free") {
			


		} else if (control.name == "Button Setting") {
			OptionPanel.SetActive (true);
			MenuPanel.SetActive (false);
			DailyPanel.SetActive (false);
			optionTween.Play ();
			// Quality 1 ticks the low box and any other value ticks the high box; the checkbox
			// handlers below switch only between 1 and 4 and persist the choice under qualitys.
			if (RamboState.qualitys == 1) {
				GameObject.Find ("Spritehigh").GetComponent<dfSprite> ().SpriteName = "checkbox";
				GameObject.Find ("Spritelow").GetComponent<dfSprite> ().SpriteName = "tick";
			}
			else{
				GameObject.Find ("Spritehigh").GetComponent<dfSprite> ().SpriteName = "tick";
				GameObject.Find ("Spritelow").GetComponent<dfSprite> ().SpriteName = "checkbox";
			}
			
		} else if (control.name == "Button Achievement") {
			
			Application.LoadLevel("Achievement");
			
		}
		
		else if (control.name == "Button Back Options") {

			MenuPanel.SetActive(true);
			OptionPanel.SetActive(false);
			DailyPanel.SetActive(false);
			group.Play();
			// Volumes are persisted through LoadInfo only when options are left via this button.
			LoadInfo.saveMusic();

		} else if (control.name == "Button Close") {
			MenuPanel.SetActive(true);
			OptionPanel.SetActive(false);
			DailyPanel.SetActive(false);
			group.Play();
		} else if (control.name == "Button Gift") {
			MenuPanel.SetActive(false);
			OptionPanel.SetActive(false);
			DailyPanel.SetActive(true);
			GameObject.Find("DailyGift").GetComponent<Dailygift>().check();
			// checkDaily is true when Dailygift.check leaves a difference of 24 hours or more;
			// e.g. 23.5 hours gives false.
			if(Dailygift.difference.TotalHours >= 24)
			{
				checkDaily = true;			
			}
			else{
				checkDaily = false;
			}


		} else if (control.name == "Spritehigh"){
			if (RamboState.qualitys == 1) {
				RamboState.qualitys = 4;
				PlayerPrefs.SetInt ("qualitys", 4);
				GameObject.Find ("Spritehigh").GetComponent<dfSprite> ().SpriteName = "tick";
				GameObject.Find ("Spritelow").GetComponent<dfSprite> ().SpriteName = "checkbox";
			}

		} else if (control.name == "Spritelow"){
			if (RamboState.qualitys == 4) {
				RamboState.qualitys = 1;
				PlayerPrefs.SetInt ("qualitys", 1);
				GameObject.Find ("Spritehigh").GetComponent<dfSprite> ().SpriteName = "checkbox";
				GameObject.Find ("Spritelow").GetComponent<dfSprite> ().SpriteName = "tick";
			}
			
		}



	}
	
	// Update is called once per frame
	void Update () {

		// Copied every frame so RamboState always holds the current slider values.
		RamboState.musicVol = musicProgress.Value;
		RamboState.sfxVol = sfxProgress.Value;

		// Escape is ignored while a Panel Daily Gift object exists; from another panel it returns
		// to the menu, and on the menu it toggles the quit confirmation.
		if (Input.GetKeyUp (KeyCode.Escape) && GameObject.Find ("Panel Daily Gift") == null) {
			if (!MenuPanel.activeInHierarchy) {
				MenuPanel.SetActive(true);
				OptionPanel.SetActive(false);
				DailyPanel.SetActive(false);
			}
			else
				isShowQuit = !isShowQuit;
		}
		
		// The ConfirmPanel check lets scenes without one skip this, and the tween plays only when
		// visibility actually changes, on show and on hide.
		if (ConfirmPanel && ConfirmPanel.activeInHierarchy != isShowQuit) 
		{
			ConfirmPanel.SetActive(isShowQuit);
			infoTween.Play();
		}
	}

}
