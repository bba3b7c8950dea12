/*
 * Activates its enemies and enemies_gia at start, then each frame waits until every enemies entry
 * is null; at that point it hides the remaining enemies_gia, calls SetNext on the parent's
 * CallEnemy and sets RamboState.check_next.
 */
using UnityEngine;

public class GoiQuai : MonoBehaviour {
	
	public GameObject[] enemies;
	public GameObject[] enemies_gia;

	void Start () {
		for (int i = 0; i < enemies.Length; i++) {
			enemies[i].SetActive(true);
		}
		if(enemies.Length > 0){
			GameObject.Find("Cube").GetComponent<Control>().play_tho();
		}

		for (int i = 0; i < enemies_gia.Length; i++) {
			if(enemies_gia[i] != null){
				enemies_gia[i].SetActive(true);
			}
		}

	}
	
	// Update is called once per frame
	void Update () {

		int dem = 0;
		for (int i = 0; i < enemies.Length; i++) {
			if(enemies[i] != null){
				RamboState.check_next = false;
				break;
			}
			dem++;
		}
		// An empty enemies array leaves dem at 0, so this branch runs on every frame.
		if (dem == enemies.Length) {
			for (int i = 0; i < enemies_gia.Length; i++) {
				if(enemies_gia[i] != null){
					enemies_gia[i].SetActive(false);
				}
			}
			transform.parent.transform.GetComponent<CallEnemy> ().SetNext ();
			RamboState.check_next = true;
		}
	}
}
