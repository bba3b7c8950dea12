using System.Linq;
using com.dev.util.lib.Pathfinding;
using UnityEngine;
using Xunit;

public class GameplayTests {
	GuiGameplayControl hud;

	/// <summary>
	/// Sets the level and check_huongdan before the first frame so the control's start code reads
	/// them. It also adds the light and camera that the sky, flare and shake asserts read.
	/// </summary>
	Control Gameplay (int level, int huongdan = 1, System.Action<Control> set = null) {
		Scene.Fresh ();
		RamboState.level = level;
		RamboState.check_huongdan = huongdan;
		Scene.Add<Light> ("Directional light", l => l.gameObject.AddComponent<LensFlare> ().enabled = false);
		Scene.Add<Camera> ("Main Camera", c => c.gameObject.AddComponent<CameraControl> ());
		Control control = Scene.Cube (true);
		// The optional set callback runs after the cube exists but before the first frame, so
		// objects it adds are present when the control starts.
		set?.Invoke (control);
		Host.Frame ();
		return control;
	}

	void Hud () {
		Scene.Fresh ();
		Scene.Cube ();
		Scene.Add<TouchScreen> ("Rambo", t => {
			t.gameObject.AddComponent<Animator> ();
			t.gameObject.AddComponent<AudioSource> ();
		});
		// GuiGameplayControl fills these labels by name.
		foreach (string label in new [] { "sodan", "sovang", "somang", "score", "Number_grenade", "numbersheild", "timesheild", "numbervip" })
			Scene.Add<dfLabel> (label);
		Scene.Add<dfButton> ("Bt_sheild");
		Scene.Add<dfButton> ("Bt_vip");
		Scene.Add<MusicControl> ("ms");
		Scene.Add<TutorialControl> ("Tutorial");
		Scene.Add<dfTweenVector3> ("IAB_dola", t => t.EndValue = Vector3.up);
		Scene.Add<dfTweenVector3> ("IAB_mang", t => t.EndValue = Vector3.up);
		hud = Scene.Add<GuiGameplayControl> ("HUD");
		Host.Frame ();
	}

	void Click (string name) {
		// Only the clicked control is passed; the second argument is null.
		hud.OnClick (Scene.Button (name), null);
		Host.Frame ();
	}

	/// <summary>
	/// The cases fit a wave of lv((level - 1) mod 10 + 1) and one sky per band of ten levels. For
	/// example, level 13 gives lv3 under skybox2, 30 gives lv10 under skybox3, and 31 wraps to lv1
	/// under skybox4. With check_huongdan 0, quai0 appears instead.
	/// </summary>
	[Theory]
	[InlineData (1, 1, "lv1(Clone)", "skybox1", 0.8f, true)]
	[InlineData (13, 1, "lv3(Clone)", "skybox2", 0.6f, false)]
	[InlineData (30, 1, "lv10(Clone)", "skybox3", 0.5f, true)]
	[InlineData (31, 1, "lv1(Clone)", "skybox4", 0.9f, false)]
	[InlineData (45, 0, "quai0(Clone)", "skybox5", 0.6f, false)]
	public void StartSpawnsTheLevelsWaveUnderItsBandsSky (int level, int huongdan, string wave, string sky, float intensity, bool flare) {
		Gameplay (level, huongdan);
		Assert.NotNull (GameObject.Find (wave));
		Assert.Equal (sky, RenderSettings.skybox.name);
		Assert.Equal (intensity, Scene.Find<Light> ("Directional light").intensity);
		Assert.Equal (flare, Scene.Find<LensFlare> ("Directional light").enabled);
	}

	[Fact]
	public void EscapePausesUnlessAPurchaseOrWindowIsOpenAndResumes () {
		Gameplay (1);
		// While check_iab is set, and then while a SaveMe object exists, Escape must leave the
		// game playing.
		RamboState.check_iab = true;
		Scene.Key ();
		RamboState.check_iab = false;
		GameObject saveMe = new GameObject ("SaveMe");
		Scene.Key ();
		Assert.Equal (RamboState.GAME_PLAY, RamboState.Game_state);
		Object.Destroy (saveMe);
		// With both cleared, Escape pauses and sets the time scale to 0, and the next press
		// resumes at scale 1.
		Scene.Key ();
		Assert.Equal (RamboState.GAME_PAUSE, RamboState.Game_state);
		Assert.Equal (0, Time.timeScale);
		Scene.Key ();
		Assert.Equal (RamboState.GAME_PLAY, RamboState.Game_state);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void UpdateEndsVipAfterASecondAndAimsAtTheMouse () {
		Control control = Gameplay (1);
		RamboState.check_vip = true;
		Input.mousePosition = new Vector3 (800, 240, 0);
		// VIP must still be on at 0.9 s and off by 1.1 s, so it lasts about one second.
		Host.Run (0.9f);
		Assert.True (RamboState.check_vip);
		Host.Run (0.2f);
		Assert.False (RamboState.check_vip);
		// A mouse at x 800, y 240 must turn the control to between 30 and 60 degrees of yaw.
		Assert.InRange (control.transform.eulerAngles.y, 30, 60);
	}

	[Fact]
	public void ShotsTextAndVipEffectWithItsShake () {
		Control control = Gameplay (1);
		foreach (int gun in new [] { 29, 4, 30 }) {
			RamboState.state_sung = gun;
			control.playtiengsung ();
		}
		control.creat_text (Vector3.zero, "500");
		Assert.Equal ("500", Scene.Find<Text> ("text111(Clone)").text);
		// Quality 1 suppresses the VIP effect, while quality 4 spawns it.
		RamboState.qualitys = 1;
		control.creat_effvip (Vector3.zero);
		Assert.Null (GameObject.Find ("eff_vip(Clone)"));
		RamboState.qualitys = 4;
		control.creat_effvip (Vector3.zero);
		Assert.NotNull (GameObject.Find ("eff_vip(Clone)"));
		Assert.Equal ("tiengbazoka,tiengsungshotgun2,set,set", Scene.Played ("Cube"));
		// The VIP effect shakes the camera: one frame moves it off the origin, and after 0.4 s
		// check_rung is clear and the camera is back at zero.
		Host.Frame ();
		Assert.NotEqual (Vector3.zero, Camera.main.transform.position);
		Host.Run (0.4f);
		Assert.False (Scene.Find<CameraControl> ("Main Camera").check_rung);
		Assert.Equal (Vector3.zero, Camera.main.transform.position);
	}

	[Fact]
	public void HudLabelsSpritesAndMoneyPulse () {
		Hud ();
		RamboState.state_sung = 5;
		RamboState.bullet = 7;
		Scene.Find<TouchScreen> ("Rambo").total_bullet = 40;
		RamboState.dola = 12345;
		RamboState.hp_rambo = 3;
		RamboState.score = 1500;
		RamboState.number_grenede = 2;
		RamboState.number_vip = 4;
		RamboState.level = 9;
		GuiGameplayControl.state_font = 1;
		Host.Frame ();
		string[] labels = { "sodan", "sovang", "somang", "score", "Number_grenade", "numbersheild", "numbervip" };
		// Expected texts are bullet/total 7/40, dola with thousands separators 12,345, lives X 3,
		// score 1,500, grenades 2, shields 0 and VIP 4.
		Assert.Equal ("7/40 12,345 X 3 1,500 2 0 4", string.Join (" ", labels.Select (Scene.Label)));
		Assert.Equal ("Vector Smart Object copy 61", Scene.Find<dfButton> ("Bt_sheild").BackgroundSprite);
		Assert.Equal ("Vector Smart Object copy 6", Scene.Find<dfButton> ("Bt_vip").BackgroundSprite);
		// A state_font of 1 starts the money pulse. After 0.32 s the font size is 56 to 60 with
		// state 2, and after another 0.32 s the state is 0 and the size is back to 30.
		Host.Run (0.32f);
		Assert.InRange (Scene.Find<dfLabel> ("sovang").Font.FontSize, 56, 60);
		Assert.Equal (2, GuiGameplayControl.state_font);
		Host.Run (0.32f);
		Assert.Equal (0, GuiGameplayControl.state_font);
		Assert.Equal (30, Scene.Find<dfLabel> ("sovang").Font.FontSize);
		RamboState.state_sung = 1;
		// A negative bullet count with gun 1 shows 0 and no total.
		RamboState.bullet = -3;
		Host.Frame ();
		Assert.Equal ("0", Scene.Label ("sodan"));
	}

	[Fact]
	public void HudButtonsShieldReloadBuyVipJumpAndPause () {
		Hud ();
		TouchScreen rambo = Scene.Find<TouchScreen> ("Rambo");
		// With check_huongdan 1 and one shield and one VIP, these buttons act without the tutorial
		// gating seen in the next test.
		RamboState.check_huongdan = RamboState.number_shield = RamboState.number_vip = 1;
		Click ("Bt_sheild");
		Assert.Equal ("", Scene.Label ("numbersheild"));
		// The shield lasts about 15 seconds: its timer reads 0 and it is still on at 14 s, then
		// off at 15 s.
		Host.Run (14);
		Assert.Equal ("0", Scene.Label ("timesheild"));
		Assert.True (rambo.check_shield);
		Host.Run (1);
		Assert.False (rambo.check_shield);
		// Reload tops the clip up from the reserve. Here 30 - 5 = 25 rounds move, giving bullet 30
		// and total 100 - 25 = 75.
		RamboState.bullet = 5;
		RamboState.max_bullet = 30;
		rambo.total_bullet = 100;
		Click ("sungsang");
		Assert.Equal (30, RamboState.bullet);
		Assert.Equal (75, rambo.total_bullet);
		RamboState.state = RamboState.RAMBO_NUP;
		Click ("Bt_vip");
		Assert.True (RamboState.check_vip && RamboState.number_vip == 0);
		Click ("Bt_jump");
		Assert.True (Scene.Find<Animator> ("Rambo").GetBool ("nhay"));
		Assert.Equal ("moman,nhay", Scene.Played ("ms"));
		Click ("sung");
		Assert.Equal (RamboState.RAMBO_SUNG, RamboState.state_vukhi);
		// btnaptien opens the purchase window. After 1.1 s, check_iab is set, the player's audio
		// is off, time is stopped and the IAB_dola tween is at its end value y 1.
		Click ("btnaptien");
		Host.Run (1.1f);
		Assert.True (RamboState.check_iab && !Scene.Find<AudioSource> ("Rambo").enabled && Time.timeScale == 0);
		Assert.Equal (1, GameObject.Find ("IAB_dola").transform.localPosition.y);
		Click ("Bt_Pause");
		Assert.Equal (RamboState.GAME_PAUSE, RamboState.Game_state);
		// Skip saves huongdan as 1, grants 10 grenades and loads the Loading scene.
		Click ("Skip");
		Assert.Equal (1, PlayerPrefs.GetInt ("huongdan"));
		Assert.Equal (10, RamboState.number_grenede);
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.StartsWith ("click,baove,click,reload,click,click,click,click,click,click", Scene.Played ("Cube"));
	}

	[Fact]
	public void TutorialStepsGateAndMoveOnTheButtons () {
		Hud ();
		TutorialControl tutorial = Scene.Find<TutorialControl> ("Tutorial");
		// The first two clicks land outside their tutorial steps, so neither the shield nor VIP
		// turns on.
		RamboState.number_grenede = RamboState.number_vip = 1;
		RamboState.state = RamboState.RAMBO_NUP;
		Click ("Bt_sheild");
		Click ("Bt_vip");
		Assert.False (Scene.Find<TouchScreen> ("Rambo").check_shield || RamboState.check_vip);
		// tutorial.state selects the step. Step 3 with luudan moves to 33 and selects grenades,
		// steps 4 and 5 allow the shield and VIP, and step 6 with jump moves to 7.
		tutorial.state = 3;
		Click ("luudan");
		Assert.Equal (33, tutorial.state);
		Assert.Equal (RamboState.RAMBO_LUUDAN, RamboState.state_vukhi);
		tutorial.state = 4;
		Click ("Bt_sheild");
		Assert.True (Scene.Find<TouchScreen> ("Rambo").check_shield);
		tutorial.state = 5;
		Click ("Bt_vip");
		Assert.True (RamboState.check_vip);
		tutorial.state = 6;
		Click ("Bt_jump");
		Assert.Equal (7, tutorial.state);
	}

	[Fact]
	public void SpawnedWavesShowTheirOwnEnemiesAndAClearedWaveHandsOverToTheNext () {
		// Builds two waves under the level's first wave object, each with one hidden enemy
		// carrying a head and one hidden hostage; the second wave starts inactive.
		Gameplay (1, 1, c => {
			Scene.Add<dfSprite> ("IconHeadShot");
			GameObject lv1 = c.quailvs [0];
			lv1.AddComponent<CallEnemy> ().waves = Enumerable.Range (0, 2).Select (i => Scene.Add<GoiQuai> ("Wave" + i, w => {
				GameObject enemy = Scene.Add<WaypointAgent> ("Enemy", a => a.waypoints = new Waypoint[0], w.gameObject).gameObject;
				Scene.Add<HeadControl> ("Head", h => h.enemy = enemy, enemy);
				w.enemies = new [] { enemy };
				w.enemies_gia = new [] { new GameObject ("hostage") };
				w.enemies_gia [0].transform.parent = w.transform;
				enemy.SetActive (false);
				w.enemies_gia [0].SetActive (false);
			}, lv1).gameObject).ToArray ();
			lv1.GetComponent<CallEnemy> ().waves [1].SetActive (false);
		});
		// A frame shows the active wave's enemy and hostage, with check_next still false.
		Host.Frame ();
		Assert.True (GameObject.Find ("Enemy") && GameObject.Find ("hostage") && !RamboState.check_next);
		// Killing the only enemy clears the wave. The next frame removes wave 0 and its hostage,
		// activates wave 1 and sets check_next, and the frame after that shows wave 1's own pair
		// and clears check_next.
		Scene.Find<HeadControl> ("Head").headshot ();
		Host.Frame ();
		Assert.True (GameObject.Find ("Wave1") && !GameObject.Find ("Wave0") && !GameObject.Find ("hostage") && RamboState.check_next);
		Host.Frame ();
		Assert.True (GameObject.Find ("Enemy") && GameObject.Find ("hostage") && !RamboState.check_next);
		// tho plays each time a wave's units appear, and headshot plays on the kill.
		Assert.Equal ("tho,headshot,tho", Scene.Played ("Cube"));
	}

	[Fact]
	public void KeypadDefusesWithTheBombsSixDigits () {
		Scene.Fresh ();
		Scene.Add<Bomb> ("Bomb");
		DefuseBoom pad = Scene.Add<DefuseBoom> ("Keypad");
		Host.Frame ();
		// Start stores a six-digit code in the static Bomb.randomString.
		Assert.Matches ("^[0-9]{6}$", Bomb.randomString);
		// Each digit goes to its named button, and the trailing newline maps to Enter.
		foreach (char digit in Bomb.randomString + "\n")
			pad.OnClick (Scene.Button (digit == '\n' ? "Button Enter" : "Button " + digit), null);
		Assert.True (Bomb.enter && !Bomb.dead && !pad.bombPanel.activeSelf);
	}

	[Theory]
	[InlineData ("wrong")]
	[InlineData ("short")]
	[InlineData ("seventh")]
	public void KeypadSetsDeadOnAWrongShortOrLongCode (string code) {
		Scene.Fresh ();
		Scene.Add<Bomb> ("Bomb");
		DefuseBoom pad = Scene.Add<DefuseBoom> ("Keypad");
		Host.Frame ();
		// For "wrong", the code keeps five digits and bumps the last by one mod 10, so 123459 ends
		// in 0. "short" drops the last digit, and "seventh" adds a seventh digit and must fail
		// without Enter.
		string digits = code == "wrong" ? Bomb.randomString.Substring (0, 5) + (Bomb.randomString [5] - '0' + 1) % 10
			: code == "short" ? Bomb.randomString.Substring (0, 5) : Bomb.randomString + "0";
		foreach (char digit in digits)
			pad.OnClick (Scene.Button ("Button " + digit), null);
		if (code != "seventh")
			pad.OnClick (Scene.Button ("Button Enter"), null);
		// Every failure sets dead, clears the typed input and leaves the panel open.
		Assert.True (Bomb.dead && !Bomb.enter && Bomb.inputString == "" && pad.bombPanel.activeSelf);
	}
}
