/*
 * Exercises the main menu that Program.BuildMenu builds. Each test builds it in a fresh scene,
 * clicks named controls or presses Escape, and runs a frame. It then checks which panels are
 * active, which scene loaded, what reached PlayerPrefs and which sounds played.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests {
	MenuOnClick menu;

	/// <summary>
	/// before runs after the reset and ahead of the build, so the menu's start code sees the values
	/// it sets.
	/// </summary>
	MenuOnClick Menu (Action before = null) {
		Scene.Fresh ();
		before?.Invoke ();
		menu = Program.BuildMenu ();
		Host.Frame ();
		return menu;
	}

	void Click (string name) {
		// Uses the scene's own control with that name when one exists; otherwise it uses a bare
		// button of that name.
		menu.OnClick (GameObject.Find (name)?.GetComponent<dfControl> () ?? Scene.Button (name), null);
		Host.Frame ();
	}

	[Fact]
	public void StartShowsTheMenuWithItsTweensOrTheDailyPanel () {
		Menu (() => RamboState.musicVol = 0.3f);
		Assert.Equal (0.3f, menu.musicProgress.Value);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True (menu.MenuPanel.activeSelf && !menu.DailyPanel.activeSelf);
		Assert.True (menu.group.Tweens [0].transform.localPosition.y < -400);

		// A DailyCountDown of 1 opens the daily panel in place of the menu and stores LastPlay.
		Menu (() => PlayerPrefs.SetInt ("DailyCountDown", 1));
		Assert.True (menu.DailyPanel.activeSelf && !menu.MenuPanel.activeSelf);
		Assert.NotEqual ("", PlayerPrefs.GetString ("LastPlay"));
	}

	[Fact]
	public void ButtonsLoadOpenAndSaveTheVolumes () {
		Menu ();
		Click ("Button Play");
		Assert.Equal ("Mode", Application.loadedLevelName);
		Assert.False (Scene.Find<AdmobControl> ("Admob").showBanner);
		Click ("Button MoreGame");
		Assert.StartsWith ("http://www.windowsphone.com/", Application.openedURL);
		Click ("Button Achievement");
		Assert.Equal ("Achievement", Application.loadedLevelName);
		Click ("Button Setting");
		Assert.True (menu.OptionPanel.activeSelf && !menu.MenuPanel.activeSelf);
		Assert.Equal ("tick", Scene.Find<dfSprite> ("Spritehigh").SpriteName);
		Click ("Button Close");
		Assert.True (menu.MenuPanel.activeSelf && !menu.OptionPanel.activeSelf);
		Click ("Button Setting");
		// The slider value is kept on leaving the options. After musicVol is overwritten with 1,
		// the restart reloads the saved 0.25.
		menu.musicProgress.Value = 0.25f;
		Host.Frame ();
		Click ("Button Back Options");
		Assert.True (menu.MenuPanel.activeSelf && !menu.OptionPanel.activeSelf);
		// Seven clicks give seven click sounds.
		Assert.Equal ("click,click,click,click,click,click,click", Scene.Played ("Click"));
		RamboState.musicVol = 1;
		Host.Restart (typeof (RamboState).Assembly);
		Assert.Equal (0.25f, RamboState.musicVol);
	}

	[Fact]
	public void QualityTogglesBetweenHighAndLow () {
		Menu ();
		Click ("Button Setting");
		// Pressing low twice still leaves low chosen and saved as 1.
		Click ("Spritelow");
		Click ("Spritelow");
		Assert.Equal (1, PlayerPrefs.GetInt ("qualitys"));
		Assert.Equal ("tick", Scene.Find<dfSprite> ("Spritelow").SpriteName);
		Click ("Spritehigh");
		Assert.Equal (4, RamboState.qualitys);
		Assert.Equal (4, PlayerPrefs.GetInt ("qualitys"));
		Assert.Equal ("checkbox", Scene.Find<dfSprite> ("Spritelow").SpriteName);
	}

	[Fact]
	public void GiftIsDueOnlyAfterADay () {
		Menu ();
		Click ("Button Gift");
		Assert.True (MenuOnClick.checkDaily && menu.DailyPanel.activeSelf);
		// A gift is due only if LastPlay is over a day old: one hour gives false and 25 hours
		// gives true.
		PlayerPrefs.SetString ("LastPlay", DateTime.Now.AddHours (-1).ToString ());
		Click ("Button Gift");
		Assert.False (MenuOnClick.checkDaily);
		PlayerPrefs.SetString ("LastPlay", DateTime.Now.AddHours (-25).ToString ());
		Click ("Button Gift");
		Assert.True (MenuOnClick.checkDaily);
	}

	[Fact]
	public void EscapeGoesBackOrTogglesTheQuitPrompt () {
		Menu ();
		menu.sfxProgress.Value = 0.5f;
		Click ("Button Setting");
		// In the options, Escape returns to the menu and stores the sfx slider. In the menu it
		// opens and then closes the quit prompt, and with the daily panel up it leaves that panel
		// open.
		Scene.Key ();
		Assert.Equal (0.5f, RamboState.sfxVol);
		Assert.True (menu.MenuPanel.activeSelf && !menu.OptionPanel.activeSelf && !menu.ConfirmPanel.activeSelf);
		Scene.Key ();
		Assert.True (menu.ConfirmPanel.activeSelf);
		Assert.True (menu.infoTween.transform.localPosition.y < -400);
		Scene.Key ();
		Assert.False (menu.ConfirmPanel.activeSelf);
		Click ("Button Gift");
		Scene.Key ();
		Assert.True (menu.DailyPanel.activeSelf);
	}

	[Fact]
	public void QuitPromptQuitsAfterSavingOrCloses () {
		Menu ();
		ConfirmQuitClick prompt = Scene.Add<ConfirmQuitClick> ("Quit Prompt");
		Scene.Key ();
		// No only closes the prompt. Quit saves PlayerPrefs, so the 7 set here appears in the
		// saved copy, and then quits.
		PlayerPrefs.SetInt ("dola", 7);
		prompt.OnClick (Scene.Button ("Button No"), null);
		Host.Frame ();
		Assert.False (menu.ConfirmPanel.activeSelf || Application.hasQuit);
		prompt.OnClick (Scene.Button ("Button Quit"), null);
		Assert.True (Application.hasQuit);
		Assert.Equal (7, PlayerPrefs.saved ["dola"]);
	}
}
