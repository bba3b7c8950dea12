/*
 * Checks the item, enemy, sound, purchase and particle scripts one at a time in a fresh scene.
 * Each test drives time through Host and reads back RamboState statics, saved PlayerPrefs, found
 * objects and played sound names. Several tests use timing windows, asserting a state just before
 * and just after a deadline so that the duration is pinned between two run lengths.
 */
using System.Linq;
using com.dev.util.lib.Pathfinding;
using UnityEngine;
using Xunit;

public class ItemTests {
	/// <summary>
	/// Per case, the outfit gives this health and these free saves: 3 gives 7 and 0, 6 gives 12 and
	/// 2, 10 gives 17 and 0, and 11 gives 17 and 4. HP_RAMBO 2 and saveme_free 9 are set first, so
	/// each asserted value is one the script wrote.
	/// </summary>
	[Theory]
	[InlineData (3, 7, 0)]
	[InlineData (6, 12, 2)]
	[InlineData (10, 17, 0)]
	[InlineData (11, 17, 4)]
	public void OutfitSetsItsTextureHealthAndFreeSaves (int outfit, float health, int saves) {
		Scene.Fresh ();
		RamboState.state_clothes = outfit;
		RamboState.HP_RAMBO = 2;
		RamboState.saveme_free = 9;
		// Twelve textures named by index let the test read which one the outfit picked.
		Clothers clothers = Scene.Add<Clothers> ("Rambo", c => c.clothes = Enumerable.Range (0, 12).Select (i => new Texture { name = "outfit" + i }).ToArray ());
		Host.Frame ();
		Assert.Equal ("outfit" + outfit, clothers.mt_rambo.GetTexture (0).name);
		Assert.Equal (health, RamboState.hp_rambo);
		Assert.Equal (health, clothers.max_hprambo);
		Assert.Equal (saves, RamboState.saveme_free);
	}

	[Fact]
	public void CoinPaysOnceAfterASecondAndGoes () {
		Scene.Fresh ();
		Scene.Cube ();
		Scene.Add<MusicControl> ("ms");
		RamboState.dola = 5;
		Scene.Add<CoinControl> ("Coin");
		// The coin pays between 0.9 s and 1.4 s. It adds 200 for 5 + 200 = 205 dola and sets the
		// score to 300, shows 200 as text, spawns its effect, plays anvatpham and destroys itself.
		Host.Run (0.9f);
		Assert.Equal (5, RamboState.dola);
		Host.Run (0.5f);
		Assert.Equal (205, RamboState.dola);
		Assert.Equal (300, RamboState.score);
		Assert.Equal ("200", Scene.Find<Text> ("text111(Clone)").text);
		Assert.NotNull (GameObject.Find ("hieuungbanvang(Clone)"));
		Assert.Contains ("anvatpham", Scene.Played ("ms"));
		Assert.Null (GameObject.Find ("Coin"));
	}

	[Fact]
	public void DebrisFliesUpShowsItsRemainsBelowOneAndGoesAfterFourSeconds () {
		Scene.Fresh ();
		ChuotgiaNoControl debris = Scene.Add<ChuotgiaNoControl> ("Debris", d => {
			// A mass of 20 and a collider give the debris a body to push; it starts 2 units up
			// with its than child hidden.
			d.gameObject.AddComponent<Rigidbody> ().mass = 20;
			d.gameObject.AddComponent<BoxCollider> ();
			d.transform.position = Vector3.up * 2;
			d.than.SetActive (false);
		});
		ChuotgiaBanControl piece = Scene.Add<ChuotgiaBanControl> ("Piece");
		// Within 0.3 s the debris rises above 2, and than appears by 1.3 s. Debris and piece both
		// still exist at 3.9 s and are gone by 4.1 s.
		Host.Run (0.3f);
		Assert.True (debris.transform.position.y > 2 && !debris.than.activeSelf);
		Host.Run (1);
		Assert.True (debris.than.activeSelf);
		Host.Run (2.6f);
		Assert.True (debris && piece);
		Host.Run (0.2f);
		Assert.False (debris || piece);
	}

	[Fact]
	public void EnemyWalksItsWaypointsAndAHeadShotKillsItWithTheFadingIcon () {
		Scene.Fresh ();
		Scene.Cube ();
		dfSprite icon = Scene.Add<dfSprite> ("IconHeadShot", s => {
			s.Opacity = 0;
			s.gameObject.AddComponent<IconHeadShotControl> ();
		});
		// The first leg runs along x to (2, 0, 0); z grows only on the leg toward (2, 0, 4).
		WaypointAgent agent = Scene.Add<WaypointAgent> ("Enemy", a => a.waypoints = new [] {
			new Waypoint { waypointPos = new Vector3 (2, 0, 0) }, new Waypoint { waypointPos = new Vector3 (2, 0, 4) } });
		WaypointBear bear = Scene.Add<WaypointBear> ("Bear", b => b.waypoints = new Waypoint[0]);
		Host.Run (1.5f);
		Assert.InRange (agent.transform.position.z, 0.3f, 0.6f);
		HeadControl head = Scene.Add<HeadControl> ("Head", h => h.enemy = agent.gameObject);
		// headshot destroys an agent and headshotgau a bear; each plays headshot on Cube.
		head.headshot ();
		head.enemy = bear.gameObject;
		head.headshotgau ();
		Assert.False (agent || bear);
		Assert.Equal ("headshot,headshot", Scene.Played ("Cube"));
		// The icon reaches full opacity by 0.4 s and fades back to 0 by 1.6 s.
		Host.Run (0.4f);
		Assert.Equal (1, icon.Opacity);
		Host.Run (1.2f);
		Assert.Equal (0, icon.Opacity);
	}

	[Fact]
	public void MusicPlaysMomanOnceAfterASecondAndEachClipOnCall () {
		Scene.Fresh ();
		MusicControl music = Scene.Add<MusicControl> ("ms");
		// moman plays once, after 0.9 s and before 2.9 s. Each call then plays its clip, and
		// playdandichtrungraochan plays two.
		Host.Run (0.9f);
		Assert.Equal ("", Scene.Played ("ms"));
		Host.Run (2);
		music.playmeobiban ();
		music.playdandichtrungraochan ();
		music.play_otono ();
		music.play_nembom ();
		music.play_nhay ();
		music.play_vongtron ();
		music.play_chimbay ();
		music.play_anvatpham ();
		music.play_cintinchet ();
		music.play_giaithoatcontin ();
		music.play_dichban ();
		music.play_bossban ();
		music.play_nhiptim ();
		Assert.Equal ("moman,meobiban,dandichtrungrao,dandichtrungrao2,oto_no,nembom,nhay,vongtronden,chimbay,anvatpham,continchet,giaithoatcontin,dichban,bossban,nhiptim",
			Scene.Played ("ms"));
	}

	/// <summary>
	/// Dollar packs add their amount and save dola, leaving gun_buy empty and the generic Button
	/// Buy visible. Gun SKUs set gun_buy[9] through [12] and the matching gunBuy pref to 1, and
	/// hide the buy button named for them.
	/// </summary>
	[Theory]
	[InlineData ("buydolla1", 96000, -1, null)]
	[InlineData ("buydolla2", 158000, -1, null)]
	[InlineData ("buydolla3", 277000, -1, null)]
	[InlineData ("buygun1", 0, 9, "Button Buy Bazooka")]
	[InlineData ("buygun2", 0, 10, "Button Buy vip1")]
	[InlineData ("buygun3", 0, 11, "Button Buy vip2")]
	[InlineData ("buygun4", 0, 12, "Button Buy vip3")]
	public void PurchaseGrantsItsPackOrGunAndHidesItsBuyButton (string sku, int dola, int gun, string button) {
		Scene.Fresh ();
		RamboState.dola = 100;
		GameObject buy = new GameObject (button ?? "Button Buy");
		OpenIABTest.ThanhcongIAB (sku);
		Assert.Equal (100 + dola, RamboState.dola);
		Assert.Equal (100 + dola, PlayerPrefs.GetInt ("dola", 100));
		Assert.Equal (gun < 0 ? 0 : 1, RamboState.gun_buy.Sum ());
		Assert.Equal (gun < 0, buy.activeSelf);
		if (gun >= 0)
			Assert.Equal (1, RamboState.gun_buy [gun] * PlayerPrefs.GetInt ("gunBuy" + gun));
	}

	[Fact]
	public void EffectsSpinMoveAndTakeRandomAngles () {
		Scene.Fresh ();
		// Expected after 0.5 s: Rotate turns 20 degrees (40 per second) and Translate moves 15
		// along z (30 per second). The orbiting camera stays 10 from the origin, the menu panel
		// reaches 100 degrees on z and Loading reaches -250. RandomDir keeps the angle it took
		// when added.
		Transform[] moved = {
			Scene.Add<CFX2_AutoRotate> ("Rotate").transform,
			Scene.Add<CFX3_Demo_Translate> ("Translate").transform,
			Scene.Add<CFX_Demo_RandomDir> ("RandomDir").transform,
			Scene.Add<CFX_Demo_RotateCamera> ("Camera", c => c.transform.position = new Vector3 (10, 0, 0)).transform,
			Scene.Add<MainMenuScript> ("Menu").panelRotation.transform,
			Scene.Add<LoadingControl> ("Loading").transform,
		};
		float randomY = moved [2].eulerAngles.y;
		Host.Run (0.5f);
		Assert.Equal (20, moved [0].eulerAngles.y, 3);
		Assert.Equal (15, moved [1].position.z, 3);
		Assert.True (randomY == moved [2].eulerAngles.y && randomY >= 0 && randomY <= 360);
		Assert.Equal (10, moved [3].position.magnitude, 3);
		Assert.Equal (-2.6f, moved [3].position.z, 1);
		Assert.Equal (100, moved [4].eulerAngles.z, 3);
		Assert.Equal (-250, moved [5].eulerAngles.z, 3);
	}

	[Fact]
	public void ParticleObjectsGoWhenTheirParticlesEndAndEmissionRestartsAFrameAfterEnabling () {
		Scene.Fresh ();
		CFX_AutoDestructShuriken destroyed = Scene.Add<CFX_AutoDestructShuriken> ("Destroyed");
		CFX_AutoDestructShuriken deactivated = Scene.Add<CFX_AutoDestructShuriken> ("Deactivated", a => a.OnlyDeactivate = true);
		// The thread fix keeps emission off until one frame has run.
		CFX_ShurikenThreadFix fix = Scene.Add<CFX_ShurikenThreadFix> ("Fix", f => f.gameObject.AddComponent<ParticleSystem> ());
		CFX_AutodestructWhenNoChildren holder = Scene.Add<CFX_AutodestructWhenNoChildren> ("Holder");
		GameObject child = new GameObject ("Child");
		child.transform.parent = holder.transform;
		Assert.False (fix.particleSystem.enableEmission);
		Host.Frame ();
		Assert.True (fix.particleSystem.enableEmission && holder);
		// Both auto-destruct objects outlast 0.9 s and end by 1.6 s; OnlyDeactivate deactivates
		// the object instead of destroying it.
		Host.Run (0.9f);
		Assert.True (destroyed && deactivated.gameObject.activeSelf);
		Host.Run (0.7f);
		Assert.False (destroyed || deactivated.gameObject.activeSelf);
		Assert.True (deactivated);
		// The holder is destroyed on the frame after its last child goes.
		Object.Destroy (child);
		Host.Frame ();
		Assert.False (holder);
	}
}
