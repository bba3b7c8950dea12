// The start. Unity would load the main menu scene and click its buttons; this does the engine's part: it
// builds the scene's objects by the names the scripts look up, runs frames of the engine stand-in and
// clicks each button named on the command line (with none, "Button Play") when that button shows, as the GUI
// delivers a click only to a control that shows.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

	public static void Main (string[] args) {
		MenuOnClick menu = BuildMenu ();
		Host.Frame ();
		foreach (string name in args.Length > 0 ? args : new [] { "Button Play" }) {
			dfControl button = GameObject.Find (name)?.GetComponent<dfControl> ();
			if (button == null) {
				Console.WriteLine (name + ": no such button shows");
				continue;
			}
			menu.OnClick (button, new dfMouseEventArgs ());
			Host.Frame ();
			GameObject[] panels = { menu.MenuPanel, menu.OptionPanel, menu.DailyPanel, menu.ConfirmPanel };
			Console.WriteLine (name + ": scene " + (Application.loadedLevelName ?? "Menu") + ", showing " +
				string.Join (", ", panels.Where (p => p.activeInHierarchy).Select (p => p.name)) + ", qualitys " + RamboState.qualitys);
		}
	}

	/// <summary>The main menu scene: its panels and their buttons, sliders, tweens, click sound, banner and daily gift.</summary>
	public static MenuOnClick BuildMenu () {
		GameObject menuObject = new GameObject ("Menu");
		menuObject.SetActive (false);
		MenuOnClick menu = menuObject.AddComponent<MenuOnClick> ();
		menu.MenuPanel = new GameObject ("Panel Menu");
		menu.OptionPanel = Panel ("Panel Options");
		menu.DailyPanel = Panel ("Panel Daily Gift");
		menu.ConfirmPanel = Panel ("Panel Confirm Quit");
		menu.optionTween = Tween (menu.OptionPanel);
		menu.infoTween = Tween (menu.ConfirmPanel);
		menu.group = menu.MenuPanel.AddComponent<dfTweenGroup> ();
		menu.group.Tweens = new [] { Tween (menu.MenuPanel) };
		menu.musicProgress = new GameObject ("Slider Music").AddComponent<dfProgressBar> ();
		menu.sfxProgress = new GameObject ("Slider Sfx").AddComponent<dfProgressBar> ();
		Controls<dfButton> (menu.MenuPanel, "Button Play", "Button MoreGame", "Button Free", "Button Setting", "Button Achievement", "Button Gift");
		Controls<dfButton> (menu.OptionPanel, "Button Back Options");
		Controls<dfSprite> (menu.OptionPanel, "Spritehigh", "Spritelow");
		Controls<dfButton> (menu.DailyPanel, "Button Close");
		new GameObject ("Click").AddComponent<SoundClick> ().click = new AudioClip { name = "click" };
		new GameObject ("Admob").AddComponent<AdmobControl> ();
		new GameObject ("DailyGift").AddComponent<Dailygift> ();
		menuObject.SetActive (true);
		return menu;
	}

	static GameObject Panel (string name) {
		GameObject panel = new GameObject (name);
		panel.SetActive (false);
		return panel;
	}

	// The panel's controls of that type, by name.
	static void Controls<T> (GameObject panel, params string[] names) where T : dfControl, new() {
		foreach (string name in names) {
			new GameObject (name).AddComponent<T> ().transform.parent = panel.transform;
		}
	}

	// Slides the panel in from below the screen.
	static dfTweenVector3 Tween (GameObject panel) {
		dfTweenVector3 tween = panel.AddComponent<dfTweenVector3> ();
		tween.StartValue = new Vector3 (0, -480, 0);
		tween.Length = 0.5f;
		return tween;
	}
}
