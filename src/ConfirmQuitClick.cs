/*
 * Handles quit-confirmation clicks by control name: Quit saves PlayerPrefs and exits, and No hides
 * the prompt through MenuOnClick.isShowQuit.
 */
using UnityEngine;

public class ConfirmQuitClick : MonoBehaviour 
{
	public void OnClick( dfControl control, dfMouseEventArgs mouseEvent )
	{

		if(control.name == "Button Quit")
		{
			MenuOnClick.isShowQuit = true;
			PlayerPrefs.Save ();
			Application.Quit();
		}
		else if(control.name == "Button No")
		{
			MenuOnClick.isShowQuit = false;
		}
		
		else if(control.name == "Button Yes")
		{


		}
	
	}
}
