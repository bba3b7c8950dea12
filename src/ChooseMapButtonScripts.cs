/*
 * Drives a two-step level picker: a stage coverflow (slide, 0 to 4) and a map coverflow (mapSilde,
 * 0 to 9), whose selections Update copies every frame into the static stateIndex and mapIndex.
 * Start shows the nine lock overlays, labels the difficulty from RamboState.mode, hides stage
 * locks earned in that mode, and can reopen the map panel directly after play. Choosing a stage
 * counts that stage's finished levels into z, selects that map and fills the ten buttons with the
 * stage's sprites. Choosing a map turns mapIndex and RamboState.state_continue into
 * RamboState.level and loads the Loading scene.
 */
using UnityEngine;

public class ChooseMapButtonScripts : MonoBehaviour {
		public dfCoverflow slide;
		public dfCoverflow mapSilde;
		public GameObject ChooseMapPanel;
		public GameObject ChooseStatePanel;
		/// <summary>
		/// Copied from slide.selectedIndex each frame in Update; picks which ten-level block the
		/// stage click opens.
		/// </summary>
		public static int stateIndex;
		/// <summary>
		/// Copied from mapSilde.selectedIndex each frame; it is the position 0 to 9 inside the
		/// current stage.
		/// </summary>
		public static int mapIndex;
		/// <summary>
		/// True while the stage panel is showing; BackMapClick only switches panels when it is
		/// false.
		/// </summary>
		private bool isShowStatePanel;
		public dfButton btn0;
		public dfButton btn1;
		public dfButton btn2;
		public dfButton btn3;
		public dfButton btn4;
		public dfButton btn5;
		public dfButton btn6;
		public dfButton btn7;
		public dfButton btn8;
		public dfButton btn9;
		public GameObject panelRotation;
		public dfLabel labelMission;
		private Vector2 input;
		/// <summary>
		/// Last touch seen by Update; it is kept after the finger lifts, and if no touch ever
		/// happened it keeps its default position (0,0), so the click handlers' rectangle test
		/// fails.
		/// </summary>
		private	Touch touch;
		/// <summary>
		/// Running count of finished levels in a stage; the counting loops add to it without
		/// clearing it, so Start and BackMapClick set it to 0 before a new count.
		/// </summary>
		private int z=0;
		public GameObject lock1,lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9;
		public GameObject lockmap2,lockmap3,lockmap4,lockmap5;
		public float rotateSpeed=4;
		static int stateLock=4;
		static int mapLock=9;
	void Start () {
		lock1.SetActive(true);
		lock2.SetActive(true);
		lock3.SetActive(true);
		lock4.SetActive(true);
		lock5.SetActive(true);
		lock6.SetActive(true);
		lock7.SetActive(true);
		lock8.SetActive(true);
		lock9.SetActive(true);
		z=0;
		slide.selectedIndex=0;
		isShowStatePanel=true;
		labelMission.IsVisible=false;
		// Each mode reads its own progress array; a stage lock hides when that array's entry for
		// the previous stage's tenth level (index 9, 19, 29 or 39) is above 0, or when its
		// lockmapN flag is 1.
		if(RamboState.mode==1){
			GameObject.Find("Textmode").GetComponent<dfLabel>().Text="EASY";
			if(RamboState.state_level1[9]>0||RamboState.lockmap2==1){
				lockmap2.SetActive(false);
			}
			if(RamboState.state_level1[19]>0||RamboState.lockmap3==1){
				lockmap3.SetActive(false);
			}
			if(RamboState.state_level1[29]>0||RamboState.lockmap4==1){
				lockmap4.SetActive(false);
			}
			if(RamboState.state_level1[39]>0||RamboState.lockmap5==1){
				lockmap5.SetActive(false);
			}
		}
		if(RamboState.mode==2){
			GameObject.Find("Textmode").GetComponent<dfLabel>().Text="MEDIUM";
			if(RamboState.state_level2[9]>0 ||RamboState.lockmap2==1){
				lockmap2.SetActive(false);
			}
			if(RamboState.state_level2[19]>0||RamboState.lockmap3==1){
				lockmap3.SetActive(false);
			}
			if(RamboState.state_level2[29]>0||RamboState.lockmap4==1){
				lockmap4.SetActive(false);
			}
			if(RamboState.state_level2[39]>0||RamboState.lockmap5==1){
				lockmap5.SetActive(false);
			}
		}
		if(RamboState.mode==3){
			GameObject.Find("Textmode").GetComponent<dfLabel>().Text="NIGHTMARE";
			if(RamboState.state_level3[9]>0||RamboState.lockmap2==1){
				lockmap2.SetActive(false);
			}
			if(RamboState.state_level3[19]>0||RamboState.lockmap3==1){
				lockmap3.SetActive(false);
			}
			if(RamboState.state_level3[29]>0||RamboState.lockmap4==1){
				lockmap4.SetActive(false);
			}
			if(RamboState.state_level3[39]>0||RamboState.lockmap5==1){
				lockmap5.SetActive(false);
			}
		}
		// Returning from a level reopens that stage's map panel directly, unless the level was a
		// stage's tenth (10, 20, 30, 40 or 50); the flag is cleared so this happens once.
		if (RamboState.check_continue_map && RamboState.level != 10 && RamboState.level != 20 && RamboState.level != 30 && RamboState.level != 40 && RamboState.level != 50) {
				RamboState.check_continue_map = false;
				labelMission.IsVisible = true;
				ChooseStatePanel.SetActive (false);
				ChooseMapPanel.SetActive (true);
				isShowStatePanel = false;
				if (RamboState.state_continue == 0) {
						stateIndex = 0;

						// Counts the nonzero entries among indices 0 to 9 for the current mode and
						// selects that map; e.g. entries 0, 1 and 2 set gives z = 3, the fourth
						// map.
						for (int i = 0; i < 10; i++) {
								if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
										z++;
								if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
										z++;
								if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
										z++;
						}
						mapSilde.selectedIndex = z;
						
						// The City stage assigns its sprite names in this specific order across
						// btn0 to btn9; the other stages run from _1 to _10.
						btn0.BackgroundSprite = "City_10";
						btn1.BackgroundSprite = "City_9";
						btn2.BackgroundSprite = "City_3";
						btn3.BackgroundSprite = "City_4";
						btn4.BackgroundSprite = "City_5";
						btn5.BackgroundSprite = "City_6";
						btn6.BackgroundSprite = "City_7";
						btn7.BackgroundSprite = "City_8";
						btn8.BackgroundSprite = "City_2";
						btn9.BackgroundSprite = "City_1";
				} else if (RamboState.state_continue == 1) {
						stateIndex = 1;

						// Stage 1 covers levels 11 to 20, array indices 10 to 19; each further
						// stage shifts the range by ten.
						for (int i = 10; i < 20; i++) {
								if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
										z++;
								if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
										z++;
								if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
										z++;
						}
						mapSilde.selectedIndex = z;
						btn0.BackgroundSprite = "Jungle_1";
						btn1.BackgroundSprite = "Jungle_2";
						btn2.BackgroundSprite = "Jungle_3";
						btn3.BackgroundSprite = "Jungle_4";
						btn4.BackgroundSprite = "Jungle_5";
						btn5.BackgroundSprite = "Jungle_6";
						btn6.BackgroundSprite = "Jungle_7";
						btn7.BackgroundSprite = "Jungle_8";
						btn8.BackgroundSprite = "Jungle_9";
						btn9.BackgroundSprite = "Jungle_10";
				} else if (RamboState.state_continue == 2) {
						stateIndex = 2;
						for (int i = 20; i < 30; i++) {
								if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
										z++;
								if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
										z++;
								if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
										z++;
						}
						mapSilde.selectedIndex = z;
						btn0.BackgroundSprite = "Park_1";
						btn1.BackgroundSprite = "Park_2";
						btn2.BackgroundSprite = "Park_3";
						btn3.BackgroundSprite = "Park_4";
						btn4.BackgroundSprite = "Park_5";
						btn5.BackgroundSprite = "Park_6";
						btn6.BackgroundSprite = "Park_7";
						btn7.BackgroundSprite = "Park_8";
						btn8.BackgroundSprite = "Park_9";
						btn9.BackgroundSprite = "Park_10";
				} else if (RamboState.state_continue == 3) {
						stateIndex = 3;
						for (int i = 30; i < 40; i++) {
								if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
										z++;
								if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
										z++;
								if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
										z++;
						}
						mapSilde.selectedIndex = z;
						btn0.BackgroundSprite = "Garage_1";
						btn1.BackgroundSprite = "Garage_2";
						btn2.BackgroundSprite = "Garage_3";
						btn3.BackgroundSprite = "Garage_4";
						btn4.BackgroundSprite = "Garage_5";
						btn5.BackgroundSprite = "Garage_6";
						btn6.BackgroundSprite = "Garage_7";
						btn7.BackgroundSprite = "Garage_8";
						btn8.BackgroundSprite = "Garage_9";
						btn9.BackgroundSprite = "Garage_10";
				} else if (RamboState.state_continue == 4) {
						stateIndex = 4;
						for (int i = 40; i < 50; i++) {
								if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
										z++;
								if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
										z++;
								if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
										z++;
						}
						mapSilde.selectedIndex = z;
						btn0.BackgroundSprite = "mare_1";
						btn1.BackgroundSprite = "mare_2";
						btn2.BackgroundSprite = "mare_3";
						btn3.BackgroundSprite = "mare_4";
						btn4.BackgroundSprite = "mare_5";
						btn5.BackgroundSprite = "mare_6";
						btn6.BackgroundSprite = "mare_7";
						btn7.BackgroundSprite = "mare_8";
						btn8.BackgroundSprite = "mare_9";
						btn9.BackgroundSprite = "mare_10";
				}
		}
	}
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) {
	}
	public void AddCoinButtonClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		// Plays the tween on the IAB_dola object; no coins are added here.
		GameObject.Find("IAB_dola").GetComponent<dfTweenVector3>().Play();
		}
	public void NextMapClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		// Keeps the map coverflow within 0 to 9; the stage buttons below keep slide within 0 to 4
		// the same way.
		if (mapSilde.selectedIndex == 9) {
			mapSilde.selectedIndex=9;
		}
		else {
			mapSilde.selectedIndex+=1;
		}
	}
	public void PrevMapClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		if(mapSilde.selectedIndex==0){
			mapSilde.selectedIndex=0;}
		else{
			mapSilde.selectedIndex-=1;}
	}
	public void NextStateClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
			if(slide.selectedIndex==4){
				slide.selectedIndex=4;}
			else{
				slide.selectedIndex+=1;}
		}
	public void PrevStateClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		if(slide.selectedIndex==0){
			slide.selectedIndex=0;}
		else{
			slide.selectedIndex-=1;}
		}
	public void BackMapClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		labelMission.IsVisible=false;
		// Only acts on the map panel: it re-shows all nine lock overlays, moves them back to one
		// shared local position and clears z for the next stage count.
		if(!isShowStatePanel){
			ChooseMapPanel.SetActive(false);
			ChooseStatePanel.SetActive(true);
			isShowStatePanel=true;
			z=0;
			lock1.SetActive(true);
			lock2.SetActive(true);
			lock3.SetActive(true);
			lock4.SetActive(true);
			lock5.SetActive(true);
			lock6.SetActive(true);
			lock7.SetActive(true);
			lock8.SetActive(true);
			lock9.SetActive(true);
			lock1.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock2.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock3.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock4.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock5.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock6.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock7.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock8.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
			lock9.transform.localPosition=new Vector3(-0.4895f,0.4083f,0);
		}
	}
	public void BackStateButtonClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		// The banner is hidden before leaving for the Mode scene, as the other scene changes here
		// do.
		GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
		Application.LoadLevel ("Mode");
	}
	/// <summary>
	/// Opens the shop, but first stores a level: if the selected level is not yet completed, it
	/// falls back to the first uncompleted level counted over the stage's ten levels.
	/// </summary>
	public void AchievementOnClick(){
		z=0;
		// Example: state_continue 1 and mapIndex 5 give level 16; if index 15 is 0 for the mode
		// and only indices 10 and 11 are set, z ends at 2 and level becomes 13. Level 1 is never
		// changed.
		RamboState.level=mapIndex+1+RamboState.state_continue*10;
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		if(RamboState.level>1){
			if(RamboState.mode==1 && RamboState.state_level1[RamboState.level-1]==0){
				// The level is reassigned on every pass, so only the value after the last pass,
				// with the full count, remains.
				for(int i=RamboState.state_continue*10;i<RamboState.state_continue*10+10;i++){
					if(RamboState.state_level1[i]>0)
						z++;
					RamboState.level=z+1+RamboState.state_continue*10;
				}
			}
			if(RamboState.mode==2 && RamboState.state_level2[RamboState.level-1]==0){
				for(int i=RamboState.state_continue*10;i<RamboState.state_continue*10+10;i++){
					if(RamboState.state_level2[i]>0)
						z++;
					RamboState.level=z+1+RamboState.state_continue*10;
				}
			}
			if(RamboState.mode==3 && RamboState.state_level3[RamboState.level-1]==0){
				for(int i=RamboState.state_continue*10;i<RamboState.state_continue*10+10;i++){
					if(RamboState.state_level3[i]>0)
						z++;
					RamboState.level=z+1+RamboState.state_continue*10;
				}
			}
		}
		
		GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
		Application.LoadLevel ("Shop");
	}
		public void ChooseStateButtonClick(){
		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		// Acts only when the last stored touch lies within x 275 to 521 and y 158 to 345 in screen
		// pixels; & evaluates every operand but gives the same result as && here.
		if (touch.position.x<=521) {
						if (touch.position.x >= 275 & touch.position.y <= 345 & touch.position.y >= 158) {
								labelMission.IsVisible = true;
								ChooseStatePanel.SetActive (false);
								ChooseMapPanel.SetActive (true);
								isShowStatePanel = false;
								if (stateIndex == 0) {

										for (int i = 0; i < 10; i++) {
												if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
														z++;
												if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
														z++;
												if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
														z++;
										}
										mapSilde.selectedIndex = z;
										// Records the chosen stage in RamboState.state_continue,
										// which AchievementOnClick and ChooseMapButtonClick use to
										// compute the level number.
										RamboState.state_continue = 0;
										btn0.BackgroundSprite = "City_10";
										btn1.BackgroundSprite = "City_9";
										btn2.BackgroundSprite = "City_3";
										btn3.BackgroundSprite = "City_4";
										btn4.BackgroundSprite = "City_5";
										btn5.BackgroundSprite = "City_6";
										btn6.BackgroundSprite = "City_7";
										btn7.BackgroundSprite = "City_8";
										btn8.BackgroundSprite = "City_2";
										btn9.BackgroundSprite = "City_1";
								} else if (stateIndex == 1) {

										for (int i = 10; i < 20; i++) {
												if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
														z++;
												if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
														z++;
												if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
														z++;
										}
										mapSilde.selectedIndex = z;
										RamboState.state_continue = 1;
										btn0.BackgroundSprite = "Jungle_1";
										btn1.BackgroundSprite = "Jungle_2";
										btn2.BackgroundSprite = "Jungle_3";
										btn3.BackgroundSprite = "Jungle_4";
										btn4.BackgroundSprite = "Jungle_5";
										btn5.BackgroundSprite = "Jungle_6";
										btn6.BackgroundSprite = "Jungle_7";
										btn7.BackgroundSprite = "Jungle_8";
										btn8.BackgroundSprite = "Jungle_9";
										btn9.BackgroundSprite = "Jungle_10";
								} else if (stateIndex == 2) {
										for (int i = 20; i < 30; i++) {
												if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
														z++;
												if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
														z++;
												if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
														z++;
										}
										mapSilde.selectedIndex = z;
										RamboState.state_continue = 2;
										btn0.BackgroundSprite = "Park_1";
										btn1.BackgroundSprite = "Park_2";
										btn2.BackgroundSprite = "Park_3";
										btn3.BackgroundSprite = "Park_4";
										btn4.BackgroundSprite = "Park_5";
										btn5.BackgroundSprite = "Park_6";
										btn6.BackgroundSprite = "Park_7";
										btn7.BackgroundSprite = "Park_8";
										btn8.BackgroundSprite = "Park_9";
										btn9.BackgroundSprite = "Park_10";
								} else if (stateIndex == 3) {
										for (int i = 30; i < 40; i++) {
												if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
														z++;
												if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
														z++;
												if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
														z++;
										}
										mapSilde.selectedIndex = z;
										RamboState.state_continue = 3;
										btn0.BackgroundSprite = "Garage_1";
										btn1.BackgroundSprite = "Garage_2";
										btn2.BackgroundSprite = "Garage_3";
										btn3.BackgroundSprite = "Garage_4";
										btn4.BackgroundSprite = "Garage_5";
										btn5.BackgroundSprite = "Garage_6";
										btn6.BackgroundSprite = "Garage_7";
										btn7.BackgroundSprite = "Garage_8";
										btn8.BackgroundSprite = "Garage_9";
										btn9.BackgroundSprite = "Garage_10";
								} else if (stateIndex == 4) {
										for (int i = 40; i < 50; i++) {
												if (RamboState.mode == 1 && RamboState.state_level1 [i] > 0)
														z++;
												if (RamboState.mode == 2 && RamboState.state_level2 [i] > 0)
														z++;
												if (RamboState.mode == 3 && RamboState.state_level3 [i] > 0)
														z++;
										}
										mapSilde.selectedIndex = z;
										RamboState.state_continue = 4;
										btn0.BackgroundSprite = "mare_1";
										btn1.BackgroundSprite = "mare_2";
										btn2.BackgroundSprite = "mare_3";
										btn3.BackgroundSprite = "mare_4";
										btn4.BackgroundSprite = "mare_5";
										btn5.BackgroundSprite = "mare_6";
										btn6.BackgroundSprite = "mare_7";
										btn7.BackgroundSprite = "mare_8";
										btn8.BackgroundSprite = "mare_9";
										btn9.BackgroundSprite = "mare_10";
								}
						}
				}
		}
	public void ChooseMapButtonClick(){

		GameObject.Find ("Click").GetComponent<SoundClick> ().play ();
		if (touch.position.x <= 521) {
						if (touch.position.x >= 275 & touch.position.y <= 345 & touch.position.y >= 158
								& (mapIndex == 0 || mapIndex == 1 || mapIndex == 2 || mapIndex == 3 || mapIndex == 4 || mapIndex == 5 || mapIndex == 6 || mapIndex == 7 || mapIndex == 8 || mapIndex == 9)) {
								RamboState.level = (mapIndex + 1) + RamboState.state_continue * 10;
								GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
								// The first level of stages 0 to 3 (1, 11, 21, 31) sets
								// check_story to 1 through 4 and loads Loading directly; every
								// other level, 41 included, uses AutoFade with half-second fades
								// to black.
								if (RamboState.level == 1) {
										Application.LoadLevel ("Loading");
										RamboState.check_story = 1;
								} else if (RamboState.level == 11) {
										Application.LoadLevel ("Loading");
										RamboState.check_story = 2;
								} else if (RamboState.level == 21) {
										Application.LoadLevel ("Loading");
										RamboState.check_story = 3;
								} else if (RamboState.level == 31) {
										Application.LoadLevel ("Loading");
										RamboState.check_story = 4;
								} else {
										AutoFade.LoadLevel ("Loading", 0.5f, 0.5f, Color.black);
								}
						}
				}
		}
	

	void Update () {
				if(Input.GetKeyDown(KeyCode.Escape)){
					GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
					Application.LoadLevel ("Mode");
				}
				// The money label is rebuilt every frame from RamboState.dola through
				// formatString.
				GameObject.Find("Money").GetComponent<dfLabel>().Text=formatString(RamboState.dola);
				// Rotates by rotateSpeed degrees around z each frame, not scaled by frame time.
				panelRotation.transform.Rotate(new Vector3(0,0,rotateSpeed));
		input=Input.mousePosition;
		// stateIndex only follows slide while that reference is set; Unity's object test treats a
		// missing or destroyed slide as false.
		if(slide)
		stateIndex=slide.selectedIndex;
		mapIndex=mapSilde.selectedIndex;
		// Only the first touch is stored, and only while a finger is down.
		if(Input.touchCount>0){
			touch=Input.GetTouch(0);}
    }
	/// <summary>
	/// Inserts a comma every three digits from the right by building the digits reversed, then
	/// reversing back; e.g. 1234567 gives "765,432,1" then "1,234,567", and 123456 gets no leading
	/// comma because j equals the length at its last digit.
	/// </summary>
	public string formatString(int numb){
		
		string str=string.Empty+numb;
		
		string newStr=string.Empty;
		int j=0;
		for(int i=str.Length-1;i>=0;i--){
			j++;
			if(j%3==0&&j!=str.Length){
				newStr+=str[i]+",";
			}
			else newStr+=str[i];
		}
		
		string finalString=string.Empty;
		for(int i=newStr.Length-1;i>=0;i--){
			finalString+=newStr[i];
		}
		return finalString;
	}
}
