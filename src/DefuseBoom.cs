/*
 * Handles a bomb keypad: digit buttons append to the shared Bomb.inputString, and Enter checks it
 * against Bomb.randomString, setting Bomb.dead or Bomb.enter.
 */
using UnityEngine;

public class DefuseBoom : MonoBehaviour {
	public GameObject bombPanel;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
				if(control.name=="Button 0"){
						// Adding an int to the string appends its digit, e.g. "Button 7" adds "7";
						// a seventh digit clears the entry and sets Bomb.dead.
						Bomb.inputString+=0;
						if(Bomb.inputString.Length>6){
							Bomb.inputString=string.Empty;
							Bomb.dead=true;
						}
				}
		if(control.name=="Button 1"){
			Bomb.inputString+=1;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 2"){
			Bomb.inputString+=2;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 3"){
			Bomb.inputString+=3;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 4"){
			Bomb.inputString+=4;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 5"){
			Bomb.inputString+=5;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 6"){
			Bomb.inputString+=6;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 7"){
			Bomb.inputString+=7;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 8"){
			Bomb.inputString+=8;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button 9"){
			Bomb.inputString+=9;
			if(Bomb.inputString.Length>6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}
		}
		if(control.name=="Button Enter"){
			// Success needs six digits equal to the first six characters of Bomb.randomString; a
			// shorter entry or any mismatch clears it and sets Bomb.dead, while success sets
			// Bomb.enter and hides the panel.
			if(Bomb.randomString.Substring(0,Bomb.inputString.Length)!=Bomb.inputString||Bomb.inputString.Length<6){
				Bomb.inputString=string.Empty;
				Bomb.dead=true;
			}else{
				Bomb.enter=true;
				bombPanel.SetActive(false);
			}
		}
	}
}
