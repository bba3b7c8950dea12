/*
 * Holds the game's sound clips and plays each through the required AudioSource with PlayOneShot,
 * so clips overlap rather than cut each other off. The moman clip plays once, about a second after
 * start.
 */
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add an AudioSource, which the audio property used below relies on.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MusicControl : MonoBehaviour {
	
	public AudioClip meobiban, dandichtrungrao, dandichtrungrao2, oto_no , nembom , nhay, vongtronden, chimbay, 
		anvatpham, giaithoatcontin, continchet, bossban, dichban, nhiptim, moman;
	private float time ;
	private bool check;
	// Use this for initialization
	void Start () {
		time = 0;
		check = false;
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		// check makes moman play only once, on the first frame after time passes one second.
		if (!check && time > 1f) {
			audio.PlayOneShot(moman);
			check=true;
		}
	}
	public void playmeobiban(){
		audio.PlayOneShot (meobiban);
	}
	public void playdandichtrungraochan(){
		// Both clips start on the same frame and play together.
		audio.PlayOneShot (dandichtrungrao);
		audio.PlayOneShot (dandichtrungrao2);
	}
	public void play_otono(){
		audio.PlayOneShot (oto_no);
	}

	public void play_nembom(){
		audio.PlayOneShot (nembom);
	}

	public void play_nhay(){
		audio.PlayOneShot (nhay);
	}

	public void play_vongtron(){
		audio.PlayOneShot (vongtronden);
	}

	public void play_chimbay(){
		audio.PlayOneShot (chimbay);
	}

	public void play_anvatpham(){
		audio.PlayOneShot (anvatpham);
	}	

	public void play_cintinchet(){
		audio.PlayOneShot (continchet);
	}

	public void play_giaithoatcontin(){
		audio.PlayOneShot (giaithoatcontin);
	}

	public void play_dichban(){
		audio.PlayOneShot (dichban);
	}

	public void play_bossban(){
		audio.PlayOneShot (bossban);
	}

	public void play_nhiptim(){
		audio.PlayOneShot (nhiptim);
	}
}
