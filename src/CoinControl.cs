/*
 * Spins a coin for one second, then adds 200 money and 300 score, shows a "200" text, spawns an
 * effect, plays a pickup sound and destroys itself.
 */
using UnityEngine;

public class CoinControl : MonoBehaviour {
	public GameObject hieuungbanvang;
	private float time;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		gameObject.transform.Rotate(0, 200*Time.deltaTime, 0);
		time+=Time.deltaTime;
		if(time>1){
			RamboState.dola+=200;
     		GameObject.Find("Cube").GetComponent<Control>().creat_text(gameObject.transform.position+new Vector3(0,0,-1),"200");
			Instantiate(hieuungbanvang,gameObject.transform.position,hieuungbanvang.transform.rotation);
			GameObject.Find("ms").GetComponent<MusicControl>().play_anvatpham();
			RamboState.score+=300;
			Destroy(gameObject);
		}
	}
}
