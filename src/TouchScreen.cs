using UnityEngine;

/// <summary>
/// On Rambo: counts the shield down, reloads from the reserve and jumps.
/// </summary>
public class TouchScreen : MonoBehaviour {

	public int total_bullet;
	public bool check_shield;
	public float time_check_shield;
	public bool check_reload;
	public float time_check_buybullet;

	void Update () {
		if (check_shield) {
			time_check_shield -= Time.deltaTime;
			GameObject.Find ("timesheild").GetComponent<dfLabel> ().Text = (int)time_check_shield + "";
			if (time_check_shield <= 0) {
				check_shield = false;
			}
		}
		// Fills the weapon up to max_bullet from what the reserve holds.
		if (check_reload) {
			int nap = System.Math.Min (RamboState.max_bullet - RamboState.bullet, total_bullet);
			RamboState.bullet += nap;
			total_bullet -= nap;
			GameObject.Find ("Cube").GetComponent<Control> ().play_reload ();
			check_reload = false;
		}
	}

	public void jump () {
		GetComponent<Animator> ().SetBool ("nhay", true);
		GameObject.Find ("ms").GetComponent<MusicControl> ().play_nhay ();
	}
}
