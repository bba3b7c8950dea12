using UnityEngine;

/// <summary>
/// Parent of the waves: the first shows, and each cleared wave hands over to the next.
/// </summary>
public class CallEnemy : MonoBehaviour {

	public GameObject[] waves;
	private int current;

	public void SetNext () {
		waves [current].SetActive (false);
		current++;
		if (current < waves.Length) {
			waves [current].SetActive (true);
		}
	}
}
