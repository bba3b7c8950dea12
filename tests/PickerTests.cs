/*
 * Covers the mode, stage and level pickers, the lock markers, the character screen and the loading
 * screen. Picker builds the choose-map scene with the labels and tween it writes to, runs before
 * so start code sees the statics, and then runs one frame. Touch replaces the touch list with one
 * point before a frame, and BackAndEscapeLeadTo checks that the back control and Escape load the
 * same scene. Across the cases, stage s with map index i means level s × 10 + i + 1, and
 * state_level arrays are indexed by level minus 1.
 */
using UnityEngine;
using Xunit;

public class PickerTests {
	ChooseMapButtonScripts picker;

	void Picker (System.Action before = null) {
		Scene.Fresh ();
		Scene.Add<SoundClick> ("Click");
		Scene.Add<AdmobControl> ("Admob");
		Scene.Add<dfLabel> ("Textmode");
		Scene.Add<dfLabel> ("Money");
		Scene.Add<dfTweenVector3> ("IAB_dola", t => t.EndValue = Vector3.up);
		before?.Invoke ();
		picker = Scene.Add<ChooseMapButtonScripts> ("Picker");
		Host.Frame ();
	}

	void Touch (float x, float y) {
		Input.touches.Clear ();
		Input.touches.Add (new Touch { position = new Vector2 (x, y) });
		Host.Frame ();
	}

	// The back button, and Escape on the scene, each lead to target.
	static void BackAndEscapeLeadTo (string target, string scene, System.Action back) {
		back ();
		Assert.Equal (target, Application.loadedLevelName);
		Application.LoadLevel (scene);
		Scene.Key ();
		Assert.Equal (target, Application.loadedLevelName);
	}

	[Fact]
	public void ModeSetsTheModeAndGoesOnOrBack () {
		Scene.Fresh ();
		Scene.Add<AdmobControl> ("Admob");
		ModeControl mode = Scene.Add<ModeControl> ("Mode");
		// Bt_hardest sets mode 3, loads ChooseMap and hides the banner.
		mode.OnClick (Scene.Button ("Bt_hardest"), null);
		Assert.Equal (3, RamboState.mode);
		Assert.Equal ("ChooseMap", Application.loadedLevelName);
		Assert.False (Scene.Find<AdmobControl> ("Admob").showBanner);
		BackAndEscapeLeadTo ("Menu", "Mode", () => mode.OnClick (Scene.Button ("Bt_back"), null));
	}

	[Fact]
	public void StartLiftsEarnedOrBoughtLocksAndReopensTheStageAtItsFirstUnfinishedLevel () {
		// state_level2[9], level 10, is done, which lifts lockmap2, and lockmap4 is bought.
		// Returning from level 13 in stage 1 with levels 11 to 13 done reopens the stage at level
		// 14, index 3, and clears check_continue_map.
		Picker (() => {
			RamboState.mode = 2;
			RamboState.state_level2 [9] = RamboState.lockmap4 = 1;
			RamboState.check_continue_map = true;
			RamboState.level = 13;
			RamboState.state_continue = 1;
			RamboState.state_level2 [10] = RamboState.state_level2 [11] = RamboState.state_level2 [12] = 1;
		});
		Assert.Equal ("MEDIUM", Scene.Label ("Textmode"));
		Assert.False (picker.lockmap2.activeSelf || picker.lockmap4.activeSelf);
		Assert.True (picker.lockmap3.activeSelf && picker.lockmap5.activeSelf);
		Assert.True (picker.ChooseMapPanel.activeSelf && !picker.ChooseStatePanel.activeSelf && picker.labelMission.IsVisible);
		Assert.Equal (3, picker.mapSilde.selectedIndex);
		Assert.Equal ("Jungle_10", picker.btn9.BackgroundSprite);
		Assert.False (RamboState.check_continue_map);
	}

	[Fact]
	public void ReturningFromAStagesLastLevelStaysOnTheStagePicker () {
		// Level 20 is the last level of stage 1, so the stage picker stays up and
		// check_continue_map is kept.
		Picker (() => {
			RamboState.mode = 1;
			RamboState.check_continue_map = true;
			RamboState.level = 20;
		});
		Assert.True (RamboState.check_continue_map && picker.ChooseStatePanel.activeSelf && !picker.labelMission.IsVisible);
	}

	[Fact]
	public void StagesAndLevelsAreChosenInTheTouchBox () {
		Picker (() => {
			RamboState.dola = 1234567;
			RamboState.mode = 1;
		});
		Assert.Equal ("1,234,567", Scene.Label ("Money"));
		// Twelve presses each way find the ends: ten maps with last index 9, five stages with last
		// index 4, and index 0 going back.
		for (int i = 0; i < 12; i++) {
			picker.NextMapClick ();
			picker.NextStateClick ();
		}
		Assert.Equal (9, picker.mapSilde.selectedIndex);
		Assert.Equal (4, picker.slide.selectedIndex);
		for (int i = 0; i < 12; i++) {
			picker.PrevMapClick ();
			picker.PrevStateClick ();
		}
		Assert.Equal (0, picker.mapSilde.selectedIndex + picker.slide.selectedIndex);
		picker.slide.selectedIndex = 2;
		// With levels 21 and 22 done, level 23 at index 2 is the first unfinished level of stage
		// 2.
		RamboState.state_level1 [20] = RamboState.state_level1 [21] = 1;
		// A touch at x 100 chooses nothing, while one at x 400 chooses the selected stage.
		Touch (100, 200);
		picker.ChooseStateButtonClick ();
		Assert.True (picker.ChooseStatePanel.activeSelf);
		Touch (400, 200);
		picker.ChooseStateButtonClick ();
		Assert.Equal (2, RamboState.state_continue);
		Assert.Equal ("Park_1", picker.btn0.BackgroundSprite);
		Assert.Equal (2, picker.mapSilde.selectedIndex);
		picker.BackMapClick ();
		Assert.True (picker.ChooseStatePanel.activeSelf && !picker.ChooseMapPanel.activeSelf);
		picker.ChooseStateButtonClick ();
		Assert.Equal (2, picker.mapSilde.selectedIndex);

		// Stage 1 index 0 is level 11, which loads at once with check_story 2. Stage 0 index 1 is
		// level 2, which waits for a fade: the scene changes between 0.4 s and 0.6 s, and AutoFade
		// is gone by 1.2 s.
		picker.mapSilde.selectedIndex = 0;
		RamboState.state_continue = 1;
		Host.Frame ();
		picker.ChooseMapButtonClick ();
		Assert.Equal (11, RamboState.level);
		Assert.Equal (2, RamboState.check_story);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Application.LoadLevel ("ChooseMap");
		RamboState.state_continue = 0;
		picker.mapSilde.selectedIndex = 1;
		Host.Frame ();
		picker.ChooseMapButtonClick ();
		Host.Run (0.4f);
		Assert.Equal ("ChooseMap", Application.loadedLevelName);
		Host.Run (0.2f);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal (2, RamboState.level);
		Host.Run (0.6f);
		Assert.Null (GameObject.Find ("AutoFade"));
	}

	[Fact]
	public void BackButtonsAddCoinAndEscape () {
		Picker ();
		// AddCoin starts the purchase tween, which reaches y 1 within 1.1 s.
		picker.AddCoinButtonClick ();
		Host.Run (1.1f);
		Assert.Equal (1, GameObject.Find ("IAB_dola").transform.localPosition.y);
		BackAndEscapeLeadTo ("Mode", "ChooseMap", picker.BackStateButtonClick);
		Assert.Equal ("click,click", Scene.Played ("Click"));
	}

	[Fact]
	public void AchievementStoresTheChosenLevelOrTheStagesFirstUnfinishedOne () {
		Picker (() => {
			RamboState.mode = 1;
			RamboState.state_continue = 1;
			for (int i = 0; i < 12; i++)
				RamboState.state_level1 [i] = 1;
		});
		// Level 12 is done, so it is kept. Index 5 would be level 16, past the first unfinished
		// level 13, so 13 is stored instead.
		picker.mapSilde.selectedIndex = 1;
		Host.Frame ();
		picker.AchievementOnClick ();
		Assert.Equal (12, RamboState.level);
		Assert.Equal ("Shop", Application.loadedLevelName);
		picker.mapSilde.selectedIndex = 5;
		Host.Frame ();
		picker.AchievementOnClick ();
		Assert.Equal (13, RamboState.level);
	}

	[Fact]
	public void LockHidesOnceItsLevelIsDoneInTheModeAndStage () {
		Scene.Fresh ();
		RamboState.mode = 3;
		RamboState.state_continue = 2;
		// In mode 3, stage 2, lock "3" is level 23, and state_level3[22] hides it, while lock "5",
		// level 25, stays. The other entries are the same level in mode 2 and other levels in mode
		// 3, and none of them may count.
		RamboState.state_level3 [22] = RamboState.state_level2 [22] = RamboState.state_level3 [2] = RamboState.state_level3 [23] = 1;
		GameObject done = Scene.Add<Lockmap> ("3").gameObject, locked = Scene.Add<Lockmap> ("5").gameObject;
		Host.Frame ();
		Assert.False (done.activeSelf);
		Assert.True (locked.activeSelf);
	}

	[Fact]
	public void LevelButtonsSetTheLevelAndOpenTheShop () {
		Scene.Fresh ();
		ChooseControl choose = Scene.Add<ChooseControl> ("Choose");
		Scene.Add<Level> ("Level");
		RamboState.state_map = 3;
		// Every expected level equals state_map × 7 plus the button number: 3 × 7 + 4 = 25, 4 × 7
		// + 5 = 33, and map3_boss1 at state_map 4 gives 29.
		choose.OnClick (Scene.Button ("4"), null);
		Assert.Equal (25, RamboState.level);
		Assert.Equal ("Shop", Application.loadedLevelName);
		RamboState.state_map = 4;
		choose.OnClick (Scene.Button ("5"), null);
		Assert.Equal (33, RamboState.level);
		GUI.clicked = "map3_boss1";
		Host.Frame ();
		Assert.Equal (29, RamboState.level);
	}

	[Fact]
	public void CharacterScreenTweensChoosesBuysAndGoesBack () {
		Scene.Fresh ();
		Scene.Add<SoundClick> ("Click");
		Scene.Add<dfLabel> ("Money");
		Scene.Add<dfTweenVector3> ("IAB_dola", t => t.StartValue = Vector3.up);
		RamboState.dola = 2500;
		// The start values are applied when the object is added, before any frame.
		ChooseCharacterScripts character = Scene.Add<ChooseCharacterScripts> ("Character", c => {
			c.appear.Tweens = new [] { c.appear.gameObject.AddComponent<dfTweenVector3> () };
			c.fly.StartValue = c.appear.Tweens [0].StartValue = Vector3.up;
		});
		Assert.Equal (1, character.fly.transform.localPosition.y);
		Assert.Equal (1, character.appear.transform.localPosition.y);
		Host.Frame ();
		Assert.Equal ("2,500", Scene.Label ("Money"));
		Assert.Equal (-4, character.panelRotation.transform.localEulerAngles.z);
		character.IABOnClick ();
		Assert.Equal (1, GameObject.Find ("IAB_dola").transform.localPosition.y);
		character.ChooseCharacterOnClick ();
		Assert.Equal ("ChooseMap", Application.loadedLevelName);
		BackAndEscapeLeadTo ("Menu", "Character", character.BackButtonOnClick);
	}

	[Fact]
	public void LoadingShowsATipAndTheProgressThenLoadsTheLevelsScene () {
		Scene.Fresh ();
		Scene.Add<dfLabel> ("Tip");
		Scene.Add<dfLabel> ("Text");
		RamboState.level = 25;
		Scene.Add<Loadingcontrol> ("Loading");
		string shown = "";
		// Each frame shows one progress step, and level 25 loads Gameplay3.
		for (int i = 0; i < 4; i++) {
			Host.Frame ();
			shown += Scene.Label ("Text") + " ";
		}
		Assert.NotEqual ("", Scene.Label ("Tip"));
		Assert.Equal ("0% 30% 60% 99% ", shown);
		Assert.Equal ("Gameplay3", Application.loadedLevelName);
	}
}
