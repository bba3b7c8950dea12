using UnityEngine;

/// <summary>
/// Removes its object 4 seconds after it appears.
/// </summary>
public class ChuotgiaBanControl : MonoBehaviour {
	private float time_xoa;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	time_xoa+=Time.deltaTime;
	if(time_xoa>4){
			Destroy(gameObject);
		}
	}
}
