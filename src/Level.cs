/*
 * Draws immediate-mode GUI buttons, each setting RamboState.level to a fixed number and loading
 * the Shop scene.
 */
using UnityEngine;

public class Level : MonoBehaviour {

	void Start () {
		
	}
	/// <summary>
	/// OnGUI can run several times per frame, so the rects are rebuilt on each call; GUI.Button
	/// returns true only on the call that handles the click.
	/// </summary>
	void OnGUI(){
		// Rects are in screen pixels: columns step 150 px from x 50, and each row holds one map's
		// buttons.
		Rect button = new Rect (50, 20, 100, 70);
		if (GUI.Button (button, "map1_Lv1")) {
			RamboState.level = 1;
			Application.LoadLevel ("Shop");

		}
		Rect button1 = new Rect (200, 20, 100, 70);
		if (GUI.Button (button1, "map1_Lv2")) {
			RamboState.level = 2;
			Application.LoadLevel ("Shop");
			
		}
		Rect button2 = new Rect (350, 20, 100, 70);
		if (GUI.Button (button2, "map1_Lv3")) {
			RamboState.level = 3;
			Application.LoadLevel ("Shop");
			
		}
		Rect button3 = new Rect (500, 20, 100, 70);
		if (GUI.Button (button3, "map1_boss1")) {
			// Map N's first level is 10·(N−1)+1, e.g. map 4 gives 31, and the boss buttons use
			// levels 9, 10, 29 and 30. Loadingcontrol picks the gameplay scene from these ranges.
			RamboState.level = 9;
			Application.LoadLevel ("Shop");
			
		}
		Rect button4 = new Rect (650, 20, 100, 70);
		if (GUI.Button (button4, "map1_boss2")) {
			RamboState.level = 10;
			Application.LoadLevel ("Shop");
			
		}
		Rect button6 = new Rect (50, 130, 100, 70);
		if (GUI.Button (button6, "map2_lv1")) {
			RamboState.level = 11;
			Application.LoadLevel ("Shop");
			
		}
		Rect button11 = new Rect (50, 250, 100, 70);
		if (GUI.Button (button11, "map3_lv1")) {
			RamboState.level = 21;
			Application.LoadLevel ("Shop");
			
		}
		Rect button13 = new Rect (500, 250, 100, 70);
		if (GUI.Button (button13, "map3_boss1")) {
			RamboState.level = 29;
			Application.LoadLevel ("Shop");
			
		}
		Rect button14 = new Rect (650, 250, 100, 70);
		if (GUI.Button (button14, "map3_boss2")) {
			RamboState.level = 30;
			Application.LoadLevel ("Shop");
			
		}
		Rect button7 = new Rect (50, 370, 100, 70);
		if (GUI.Button (button7, "map4_lv1")) {
			RamboState.level = 31;
			Application.LoadLevel ("Shop");
			
		}

		
		
	}
}
