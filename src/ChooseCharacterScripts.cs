/*
 * Runs the character-selection screen. Enabling the screen plays the `appear` tween group and the
 * `fly` tween. Each button plays the sound on the scene object named "Click", and some buttons
 * then load another scene. Every frame, the "Money" label shows `RamboState.dola` with comma
 * separators, and `panelRotation` spins. Escape returns to the Menu scene.
 */
using UnityEngine;

public class ChooseCharacterScripts : MonoBehaviour
{
    public GameObject panelRotation;
    public dfTweenVector3 fly;
    public dfTweenGroup appear;

	void Start()
    {
       
    }
    void OnEnable()
    {
        //Animation sequence start
        appear.Play();
        fly.Play();
        //End animation sequence

    }
    public void ChooseCharacterOnClick()
    {
        //Create audio Click
        GameObject.Find("Click").GetComponent<SoundClick>().play();
        // Thực hiện hàm thay đổi Scence khi click vào Button .
        Application.LoadLevel("ChooseMap");
    }

    public void IABOnClick()
    {
        GameObject.Find("IAB_dola").GetComponent<dfTweenVector3>().Play();
        //Create audio Click
        GameObject.Find("Click").GetComponent<SoundClick>().play();

    }

    public void BackButtonOnClick()
    {
        //create audio click
        GameObject.Find("Click").GetComponent<SoundClick>().play();
        Application.LoadLevel("Menu");
    }
    void Update()
    {
        GameObject.Find("Money").GetComponent<dfLabel>().Text = formatString(RamboState.dola);
        // The panel turns 4 degrees about z on each frame, with no `deltaTime` scaling, so how
        // fast it spins follows the frame rate.
        panelRotation.transform.Rotate(new Vector3(0, 0, -4));
        if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("Menu");		
		}
    }

    /// <summary>
    /// Adds a comma before every third digit counted from the right. The loop walks the digits
    /// backwards, building a reversed string, then reverses it. For example, 1234567 becomes
    /// "765,432,1" and then "1,234,567".
    /// </summary>
    public string  formatString(int numb)
    {
        string s =string.Empty+ numb;
        string printVal = string.Empty;
       
        int dem = 0;
        for (int j = s.Length - 1; j >= 0; j--)
        {
            dem++;
            // The `dem != s.Length` check stops a comma after the leftmost digit. Without it,
            // 123456 would come out as ",123,456".
            if (dem % 3 == 0 && dem != s.Length)
            {
                printVal = printVal + s[j] +",";
            }
            else
            {
                printVal += s[j];
            }

        }
        string print_real = string.Empty;
        for (int i = printVal.Length - 1; i >= 0; i--)
        {
            print_real += printVal[i];
        }
      
        return print_real;
    }
}
