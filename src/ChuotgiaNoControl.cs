/*
 * Launches the object with a random sideways and upward push, spins it while above height 1, shows
 * than once it is below 1 after a second, and destroys it after four seconds.
 */
using UnityEngine;

public class ChuotgiaNoControl : MonoBehaviour {
	private float time_xoa;
	public GameObject than;
	// Use this for initialization
	void Start () {
		gameObject.rigidbody.AddForce(Random.Range(-1300,1300),Random.Range(3000,3500),0);
	}

	// Update is called once per frame
	void Update () {
		if(transform.position.y>1){
			transform.Rotate(0,0,400*Time.deltaTime);
		}
		if(transform.position.y<1&&time_xoa>1){
			than.SetActive(true);
			gameObject.GetComponent<BoxCollider>().enabled=false;
		}
		time_xoa+=Time.deltaTime;
		if(time_xoa>1){
			gameObject.GetComponent<BoxCollider>().enabled=true;
		}
		if(time_xoa>4){
						Destroy(gameObject);
				}
	}
}
