/*
 * Refreshes the gameplay HUD labels every frame from RamboState statics, pulses the gold label's
 * font between 30 and 60 when state_font is set to 1, and greys out the shield and vip buttons
 * when they are unavailable. OnClick dispatches by control name to weapon, item, purchase, jump
 * and pause actions. Several of these actions are gated on tutorial progress through
 * RamboState.check_huongdan and TutorialControl.state. formatString adds thousands separators for
 * the score and gold labels.
 */
using UnityEngine;

public class GuiGameplayControl : MonoBehaviour {

	private GameObject rambo;
	private Animator ani;
	public static int state_font;		// = 0 là trạng thái bình thường; = 1 là phóng to; = 2 thu nhỏ lại;
	/// <summary>
	/// font_size is a float so the small per-frame step of deltaTime*100 accumulates before it is
	/// cast to int for the label.
	/// </summary>
	private float font_size, time_vip;

	void Start () {
		rambo = GameObject.Find ("Rambo");
		ani = rambo.GetComponent<Animator> ();
		state_font = 0;
		font_size = 30;
		time_vip = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Clamps a negative bullet count to zero before it is displayed.
		if (RamboState.bullet < 0) {
			RamboState.bullet = 0;
		}

		// For state_sung 0, 1 or 2 only the loaded bullets are shown; any other value appends
		// TouchScreen.total_bullet after a slash, e.g. "12/60".
		if (RamboState.state_sung == 0 || RamboState.state_sung == 1 || RamboState.state_sung == 2) {
			GameObject.Find ("sodan").GetComponent<dfLabel> ().Text = RamboState.bullet + "";
		} else {
			GameObject.Find ("sodan").GetComponent<dfLabel> ().Text = RamboState.bullet + "/" + rambo.GetComponent<TouchScreen> ().total_bullet;
		}
		GameObject.Find ("sovang").GetComponent<dfLabel> ().Text = formatString(RamboState.dola);
		GameObject.Find ("somang").GetComponent<dfLabel> ().Text = "X " + RamboState.hp_rambo; 
		GameObject.Find ("score").GetComponent<dfLabel> ().Text = formatString((int)RamboState.score);
		GameObject.Find ("sovang").GetComponent<dfLabel> ().Font.FontSize = (int)font_size;
		GameObject.Find ("Number_grenade").GetComponent<dfLabel> ().Text = RamboState.number_grenede + "";
		// Font pulse: state 1 grows the size by 100 per second up to 60, then state 2 shrinks it
		// back to 30 and returns to 0, about 0.3 s each way.
		if (state_font == 1) {
			if (font_size < 60) {
				font_size += Time.deltaTime * 100;
			} else {
				font_size = 60;
				state_font = 2;
			}
		}
		if (state_font == 2) {
			if (font_size > 30) {
				font_size -= Time.deltaTime * 100;
			} else {
				font_size = 30;
				state_font = 0;
			}
		}
		// The shield count shows only while no shield is active; while one is active the count
		// label is blanked and timesheild is not touched here.
		if (GameObject.Find("numbersheild") != null) {
			if (GameObject.Find ("Rambo").GetComponent<TouchScreen> ().check_shield == false) {
				GameObject.Find ("numbersheild").GetComponent<dfLabel> ().Text = RamboState.number_shield + "";
				GameObject.Find ("timesheild").GetComponent<dfLabel> ().Text = "";
			} else {
				GameObject.Find ("numbersheild").GetComponent<dfLabel> ().Text = "";
			}
		}

		if (GameObject.Find ("numbervip") != null) {
			GameObject.Find ("numbervip").GetComponent<dfLabel> ().Text = RamboState.number_vip + "";
		}

		// Swaps the button sprite once the count runs out; this method never sets it back.
		if (RamboState.number_shield <= 0) {
			GameObject.Find ("Bt_sheild").GetComponent<dfButton> ().BackgroundSprite = "Vector Smart Object copy 61";
		}
		// The vip button is also greyed on levels 9, 10, 19, 20, 29, 30, 39 and 40, whatever the
		// remaining vip count.
		if (RamboState.number_vip <= 0 || RamboState.level == 9 || RamboState.level == 10 || RamboState.level == 19 || RamboState.level == 20 ||
			RamboState.level == 29 || RamboState.level == 30 || RamboState.level == 39 || RamboState.level == 40 ) {
			GameObject.Find ("Bt_vip").GetComponent<dfButton> ().BackgroundSprite = "Vector Smart Object copy 6";
		}
	}

	//Click button
	public void OnClick( dfControl control, dfMouseEventArgs mouseEvent ) {
		// Every click plays the click sound first, whichever control was pressed.
		GameObject.Find ("Cube").GetComponent<Control> ().play_click ();
		// Skip grants 10 grenades, 5 shields and 5 vip, and marks the tutorial done in both
		// RamboState and the PlayerPrefs key huongdan. It then loads the Loading scene.
		if( control.name == "Skip" ) {
			RamboState.number_grenede = 10;
			RamboState.number_shield = 5;
			RamboState.number_vip = 5;
			RamboState.check_huongdan = 1;
			PlayerPrefs.SetInt("huongdan", 1); 
			Application.LoadLevel("Loading");
		}
		// Grenade selection needs at least one grenade; during the tutorial (check_huongdan 0) it
		// is allowed only at tutorial step 3.
		if (control.name == "luudan") {
			if(RamboState.number_grenede > 0){
				if(RamboState.check_huongdan == 0){
					if(GameObject.Find ("Tutorial").GetComponent<TutorialControl> ().state == 3){
						// In RAMBO_NUP the nup animator flag is set, and the ban flag is cleared
						// before the weapon switches to RAMBO_LUUDAN.
						if(RamboState.state==RamboState.RAMBO_NUP){
							ani.SetBool ("nup", true);
						}
						ani.SetBool("ban", false);
						RamboState.state_vukhi = RamboState.RAMBO_LUUDAN;
					}
				} else {
					if(RamboState.state==RamboState.RAMBO_NUP){
						ani.SetBool ("nup", true);
					}
					ani.SetBool("ban", false);
					RamboState.state_vukhi = RamboState.RAMBO_LUUDAN;
				}
			}
			// This advance from step 3 to step 33 runs even when no grenade is left.
			if(RamboState.check_huongdan == 0 && GameObject.Find ("Tutorial").GetComponent<TutorialControl> ().state == 3){
				GameObject.Find ("Tutorial").GetComponent<TutorialControl> ().state = 33;
			}
			
		}
		// Outside the tutorial a shield needs a positive count; at tutorial step 4 it is granted
		// without checking the count. Either path sets the TouchScreen shield timer to 15 and
		// turns check_shield on.
		if (control.name == "Bt_sheild") {
			if(RamboState.number_shield > 0 && RamboState.check_huongdan == 1){
				GameObject.Find("Cube").GetComponent<Control>().play_baove();
				RamboState.number_shield--;	
				GameObject.Find ("Rambo").GetComponent<TouchScreen> ().time_check_shield = 15;
				GameObject.Find ("Rambo").GetComponent<TouchScreen> ().check_shield = true;
			}
			if(RamboState.check_huongdan == 0 && GameObject.Find ("Tutorial").GetComponent<TutorialControl> ().state == 4){
				GameObject.Find("Cube").GetComponent<Control>().play_baove();
				RamboState.number_shield--;	
				GameObject.Find ("Rambo").GetComponent<TouchScreen> ().time_check_shield = 15;
				GameObject.Find ("Rambo").GetComponent<TouchScreen> ().check_shield = true;
			}
		}

		// Both purchase buttons set check_iab, freeze time with timeScale 0 and disable Rambo's
		// AudioSource while their panel tween plays; nothing in this class restores them.
		if( control.name == "btnaptien" ){
			GameObject.Find ("IAB_dola").GetComponent<dfTweenVector3> ().Play ();	
			RamboState.check_iab = true;
			Time.timeScale = 0;
			GameObject.Find ("Rambo").GetComponent<AudioSource> ().enabled = false;
		}

		if( control.name == "btnapmau" ) {
			RamboState.check_iab = true;
			GameObject.Find ("IAB_mang").GetComponent<dfTweenVector3> ().Play ();
			Time.timeScale = 0;
			GameObject.Find ("Rambo").GetComponent<AudioSource> ().enabled = false;
		}

		// Vip is consumed only while Rambo is in RAMBO_NUP, no vip is active and check_next is
		// false, which GoiQuai sets true once its enemies are gone. In the tutorial it also
		// requires step 5.
		if (control.name == "Bt_vip") {
			if (RamboState.number_vip > 0 && RamboState.check_vip == false && RamboState.state == RamboState.RAMBO_NUP && RamboState.check_next == false && RamboState.check_huongdan == 1) {
				
					RamboState.number_vip--;
					RamboState.check_vip = true;


			}

			if (RamboState.number_vip > 0 && RamboState.check_vip == false && RamboState.state == RamboState.RAMBO_NUP && RamboState.check_next == false && RamboState.check_huongdan==0 && GameObject.Find("Tutorial").GetComponent<TutorialControl>().state == 5) {
				
					RamboState.number_vip--;
					RamboState.check_vip = true;
	
			}
		}
		if (control.name == "sung") {
			RamboState.state_vukhi = RamboState.RAMBO_SUNG;
			
		}
		// Reload is requested only below max_bullet, but the buy-bullet timer is reset on every
		// press.
		if (control.name == "sungsang") {
			if(RamboState.bullet < RamboState.max_bullet){
			rambo.GetComponent<TouchScreen> ().check_reload = true;
			}
			rambo.GetComponent<TouchScreen> ().time_check_buybullet = 0;
			
		}
		// A jump at tutorial step 6 advances the tutorial to step 7.
		if (control.name == "Bt_jump") {
			GameObject.Find ("Rambo").GetComponent<TouchScreen> ().jump ();
			if(RamboState.check_huongdan == 0 && GameObject.Find("Tutorial").GetComponent<TutorialControl>().state == 6){
				GameObject.Find("Tutorial").GetComponent<TutorialControl>().state = 7;
			}	
		}
		// Pause sets the game state and stops time; resuming is not done in this class.
		if (control.name=="Bt_Pause") {
			RamboState.Game_state = RamboState.GAME_PAUSE;
			Time.timeScale = 0;
		}
	}
	//format string
	public string formatString(int numb){
		// Builds the digits reversed, putting a comma after every third digit counted from the
		// right unless it is the last, then reverses again. For example, 1234567 gives "765,432,1"
		// and then "1,234,567". A minus sign counts as a digit, so -123 becomes "-,123".
		string s = "" + numb;
		string temp = "";
		int dem = 0;
		for (int i = s.Length - 1; i >= 0; i--) {
			dem++;
			if (dem % 3 == 0 && dem != s.Length) {
				temp += s [i] + ",";
			} else {
				temp += s [i];
			}	
		}
		string st2 = "";
		for (int i = temp.Length - 1; i >= 0; i--) {
			st2 += temp [i];
		}
		return st2;
	}
}
