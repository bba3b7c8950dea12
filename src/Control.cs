/*
 * Drives the gameplay scene. `Start` spawns either the enemy prefab for the current level or
 * `quai0`, then sets the skybox and light for the level's band of ten. `Update` toggles pause on
 * Escape by setting `Time.timeScale` and `RamboState.Game_state`, clears `RamboState.check_vip`
 * after about a second, and turns this object toward the mouse. The public methods play one-shot
 * clips on this object's AudioSource, spawn effects and text at given points, and choose a gun
 * sound from `RamboState.state_sung`.
 */
using UnityEngine;

public class Control : MonoBehaviour 
{

	public GameObject quai0;public AudioClip headshot;public AudioClip tho;  
	public AudioClip reload;public AudioClip nhanvatchet;public AudioClip set;
	public AudioClip chuotchet;
	public AudioClip click;
	public AudioClip achievement;
	public AudioClip tiengsungluc1;public AudioClip tiengsungshotgun2;public AudioClip baove;
	public AudioClip tiengsungkip3;public AudioClip tiengbazoka;public AudioClip sung31;public AudioClip sungtia;
	public AudioClip sungtia1;public AudioClip glock18;public AudioClip sung43;
	
	public AudioClip nhacthang;public AudioClip nhacthua;

	/// <summary>
	/// Indexed by the level's position within its band of ten, so it needs at least 10 entries.
	/// Level 20 reads index 9.
	/// </summary>
	public GameObject[] quailvs;
	private GameObject quailv;

	public Material skybox1;
	public Material skybox3;
	public Material skybox2;
	public Material skybox4;
	public Material skybox5;
	private Vector3 v;
	public GameObject eff_vip;
	public GameObject text111;
	/// <summary>
	/// Seconds that have passed since `RamboState.check_vip` turned true.
	/// </summary>
	private float time_vip;
    void Start () 
	{
		time_vip=0;
		// For example, level 23 falls in the 21–30 branch and uses `quailvs[23-20-1]`, which is
		// `quailvs[2]`. A level below 1 gives a negative index and throws.
		if(RamboState.level<11){quailv=quailvs[RamboState.level-1];}
		if(RamboState.level>=11 && RamboState.level<21){quailv=quailvs[RamboState.level-10-1];}
		if(RamboState.level>=21 && RamboState.level<31){quailv=quailvs[RamboState.level-20-1];}
		if(RamboState.level>=31 && RamboState.level<41){quailv=quailvs[RamboState.level-30-1];}
		if(RamboState.level>=41){quailv=quailvs[RamboState.level-40-1];}
		// The chosen prefab is spawned at its own stored position and rotation.
		if(RamboState.check_huongdan==1){
			Instantiate(quailv,quailv.transform.position,quailv.transform.rotation);
		}else{
			Instantiate(quai0,quai0.transform.position,quai0.transform.rotation);
		}
		// Only the 1–10 and 21–30 bands turn on the lens flare. The other bands leave it in
		// whatever state the scene has.
		if(RamboState.level<11)
		{
			GameObject.Find("Directional light").GetComponent<LensFlare>().enabled=true;
			GameObject.Find("Directional light").GetComponent<Light>().intensity=0.8f;
			RenderSettings.skybox =skybox1;
		}
		if(RamboState.level>10 && RamboState.level<21)
		{
			GameObject.Find("Directional light").GetComponent<Light>().intensity=0.6f;
			RenderSettings.skybox =skybox2;
		}
		if(RamboState.level>20 && RamboState.level<31)
		{
			GameObject.Find("Directional light").GetComponent<LensFlare>().enabled=true;
			RenderSettings.skybox =skybox3;
			GameObject.Find("Directional light").GetComponent<Light>().intensity=0.5f;
		}
		if(RamboState.level>30 && RamboState.level<41)
		{
			RenderSettings.skybox =skybox4;
			GameObject.Find("Directional light").GetComponent<Light>().intensity=0.9f;
		}
		if(RamboState.level>40)
		{
			RenderSettings.skybox =skybox5;
			GameObject.Find("Directional light").GetComponent<Light>().intensity=0.6f;
		}
	}
	void Update()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			if(RamboState.Game_state==RamboState.GAME_PLAY)
			{
				// Pausing is refused while `check_iab` is set or while an active object named
				// "SaveMe" or "BuyBullet" exists, since `GameObject.Find` only returns active
				// objects.
				if(!RamboState.check_iab && GameObject.Find("SaveMe")==null && GameObject.Find("BuyBullet")==null)
				{
					RamboState.Game_state=RamboState.GAME_PAUSE;
					// A time scale of 0 makes `Time.deltaTime` 0, but `Update` still runs, so
					// Escape can resume the game.
					Time.timeScale=0;
				}
			}
			else{ 
				// Escape while paused resumes the game.
				if(RamboState.Game_state==RamboState.GAME_PAUSE){Time.timeScale=1;RamboState.Game_state=RamboState.GAME_PLAY;}
			}
		}

		if (RamboState.check_vip) 
		{
			time_vip+=Time.deltaTime;
			// The flag stays true for just over one second of scaled time. While the game is
			// paused this timer does not advance.
			if(time_vip>1){time_vip=0;RamboState.check_vip=false;}
		}
		// Using the far clip plane as the depth puts the point on the ray through the cursor, so
		// `LookAt` aims along that ray.
		Vector3 mouseWorldSpace = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Camera.main.farClipPlane));
		transform.LookAt (mouseWorldSpace);
	}
	public void play_reload()
	{
		// `audio` is the AudioSource on this GameObject. `PlayOneShot` lets this clip overlap
		// sounds that are already playing.
		audio.PlayOneShot (reload);
	}
	public void play_headshot()
	{
		audio.PlayOneShot (headshot);
	}
	public void play_tho()
	{
		audio.PlayOneShot (tho);
	}
	public void playchuotchet()
	{
		audio.PlayOneShot (chuotchet);
	}
	public void play_nhanvatchet()
	{
		audio.PlayOneShot (nhanvatchet);
	}
	public void play_thongbao()
	{
		audio.PlayOneShot (achievement);
	}
	public void creat_effvip(Vector3 v)
	{
		// The effect is spawned only when quality is 4, 0.3 below `v`. The sound and the camera
		// shake flag happen at every quality.
		if (RamboState.qualitys == 4) {
						Instantiate (eff_vip, v + new Vector3 (0, -0.3f, 0), eff_vip.transform.rotation);
				}
		audio.PlayOneShot (set);

		GameObject.Find ("Main Camera").GetComponent<CameraControl> ().check_rung = true;
	}
	public void creat_text(Vector3 v,string number)
	{
		// The text is spawned 1.5 above `v` and borrows `eff_vip`'s rotation, so `eff_vip` must be
		// assigned even when only text is used.
		GameObject go=(GameObject)Instantiate (text111, v + new Vector3 (0, 1.5f, 0), eff_vip.transform.rotation);
		go.GetComponent<Text> ().setText (number);
	}
	
	public void play_nhacthang()
	{
		audio.PlayOneShot (nhacthang);
	}
	
	public void play_baove()
	{
		audio.PlayOneShot (baove);
	}
	public void play_nhacthua()
	{
		audio.PlayOneShot (nhacthua);
	}
	public void play_click()
	{
		audio.PlayOneShot (click);
	}
	public void playtiengsung()
	{
		// Several `state_sung` values share each clip: for example 0–2 share one sound and 3–6
		// another. 29 plays the bazooka clip, and any value outside 0–29 plays nothing.
		switch(RamboState.state_sung)
		{
		case 0:audio.PlayOneShot (tiengsungluc1);break;
		case 1:audio.PlayOneShot (tiengsungluc1);break;
		case 2:audio.PlayOneShot (tiengsungluc1);break;
		case 3:audio.PlayOneShot (tiengsungshotgun2);break;
		case 4:audio.PlayOneShot (tiengsungshotgun2);break;
		case 5:audio.PlayOneShot (tiengsungshotgun2);break;
		case 6:audio.PlayOneShot (tiengsungshotgun2);break;
		case 7:audio.PlayOneShot (sung31);break;
		case 8:audio.PlayOneShot (sung31);break;
		case 9:audio.PlayOneShot (sungtia);break;
		case 10:audio.PlayOneShot (sungtia);break;
		case 11:audio.PlayOneShot (sungtia);break;
		case 12:audio.PlayOneShot (sungtia1);break;
		case 13:audio.PlayOneShot (sungtia1);break;
		case 14:audio.PlayOneShot (sungtia1);break;
		case 15:audio.PlayOneShot (sung43);break;
		case 16:audio.PlayOneShot (sung43);break;
		case 17:audio.PlayOneShot (sung43);break;
		case 18:audio.PlayOneShot (sung43);break;
		case 19:audio.PlayOneShot (glock18);break;
		case 20:audio.PlayOneShot (glock18);break;
		case 21:audio.PlayOneShot (glock18);break;
		case 22:audio.PlayOneShot (glock18);break;
		case 23:audio.PlayOneShot (tiengsungkip3);break;
		case 24:audio.PlayOneShot (tiengsungkip3);break;
		case 25:audio.PlayOneShot (tiengsungkip3);break;
		case 26:audio.PlayOneShot (glock18);break;
		case 27:audio.PlayOneShot (glock18);break;
		case 28:audio.PlayOneShot (glock18);break;
		case 29:audio.PlayOneShot (tiengbazoka);break;
		default:break;


		}
	}
	
}
