/*
 * Turns a clicked level button into a level number by parsing the control's name and adding an
 * offset for the current map, caps the result at 33, then opens the Shop.
 */
using UnityEngine;

public class ChooseControl : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(RamboState.state_map==1)
		{
			RamboState.level=int.Parse(control.name)+1;
		}
		if(RamboState.state_map==2)
		{
			// For example, on map 2 the button named "3" gives level 14. A name that is not an
			// integer makes `int.Parse` throw.
			RamboState.level=int.Parse(control.name)+11; 
		}
		if(RamboState.state_map==3)
		{
			RamboState.level=int.Parse(control.name)+21;
		}
		if(RamboState.state_map==4)
		{
			RamboState.level=int.Parse(control.name)+31;
		}
		// On map 4 the button "5" gives 36, which is lowered to 33 here.
		if(RamboState.level>33)
		{
			RamboState.level=33;
		}
		Application.LoadLevel ("Shop");
	}
	
}
