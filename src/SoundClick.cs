/*
 * Plays the click clip once through the required AudioSource, at RamboState.sfxVol.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundClick : MonoBehaviour {

	public AudioClip click;

	public void play () {
		audio.PlayOneShot (click, RamboState.sfxVol);
	}
}
