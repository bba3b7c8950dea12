/*
 * Hides a map lock marker once the matching level entry in RamboState is above zero, checking
 * every frame while the object is active. The object's name must parse as an integer, the map
 * number counted from 1, or int.Parse throws. RamboState.mode picks the array (state_level1, 2 or
 * 3) and state_continue picks a block of ten entries, so the index is name − 1 + 10 ×
 * state_continue. A mode other than 1–3 or a state_continue other than 0–4 leaves the object
 * shown.
 */
using UnityEngine;


public class Lockmap : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (RamboState.mode == 1) {
				// Example: name "3" with state_continue 0 reads state_level1[2]. Deactivating
				// stops Update, so the checks end there.
				if (RamboState.state_continue == 0 && RamboState.state_level1 [int.Parse (this.gameObject.name) - 1] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 1 && RamboState.state_level1 [int.Parse (this.gameObject.name) - 1 + 10] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 2 && RamboState.state_level1 [int.Parse (this.gameObject.name) - 1 + 20] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 3 && RamboState.state_level1 [int.Parse (this.gameObject.name) - 1 + 30] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 4 && RamboState.state_level1 [int.Parse (this.gameObject.name) - 1 + 40] > 0) {
						this.gameObject.SetActive (false);
				}
		} 
		// Mode 2 uses the same offsets against state_level2, so name "3" with state_continue 1
		// reads state_level2[12].
		if (RamboState.mode == 2) {
				if (RamboState.state_continue == 0 && RamboState.state_level2 [int.Parse (this.gameObject.name) - 1] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 1 && RamboState.state_level2 [int.Parse (this.gameObject.name) - 1 + 10] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 2 && RamboState.state_level2 [int.Parse (this.gameObject.name) - 1 + 20] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 3 && RamboState.state_level2 [int.Parse (this.gameObject.name) - 1 + 30] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 4 && RamboState.state_level2 [int.Parse (this.gameObject.name) - 1 + 40] > 0) {
						this.gameObject.SetActive (false);
				}
		} 
		// Mode 3 uses state_level3 the same way, so name "10" with state_continue 4 reads index
		// 49.
		if (RamboState.mode == 3) {
				if (RamboState.state_continue == 0 && RamboState.state_level3 [int.Parse (this.gameObject.name) - 1] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 1 && RamboState.state_level3 [int.Parse (this.gameObject.name) - 1 + 10] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 2 && RamboState.state_level3 [int.Parse (this.gameObject.name) - 1 + 20] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 3 && RamboState.state_level3 [int.Parse (this.gameObject.name) - 1 + 30] > 0) {
						this.gameObject.SetActive (false);
				}
				if (RamboState.state_continue == 4 && RamboState.state_level3 [int.Parse (this.gameObject.name) - 1 + 40] > 0) {
						this.gameObject.SetActive (false);
				}
		}
	}

}
