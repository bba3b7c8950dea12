/*
 * Runs the difficulty screen. Escape or Bt_back hides the Admob banner and loads Menu. Any other
 * clicked control sets RamboState.mode, hides the banner and loads ChooseMap.
 */
using UnityEngine;

public class ModeControl : MonoBehaviour
{
		// Update is called once per frame
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
			Application.LoadLevel("Menu");
		}
	}
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{

		if (control.name == "Bt_back") {
			GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
			Application.LoadLevel ("Menu");
			
		} else {
			// Easy, normal and hardest set mode 1, 2 and 3. Any other name keeps the current mode.
			if (control.name == "Bt_easy") {
					RamboState.mode = 1;
			}

			if (control.name == "Bt_normal") {
					RamboState.mode = 2;
			}

			if (control.name == "Bt_hardest") {
					RamboState.mode = 3;
			}
			GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
			Application.LoadLevel ("ChooseMap");
			
		}
	}
}
