/*
 * Forwards a head-shot hit to head_shot on the assigned enemy's WaypointAgent or WaypointBear.
 */
using UnityEngine;

public class HeadControl : MonoBehaviour {

	public GameObject enemy;

	public void headshot(){
		enemy.GetComponent<com.dev.util.lib.Pathfinding.WaypointAgent> ().head_shot ();
	}

	public void headshotgau(){
		enemy.GetComponent<com.dev.util.lib.Pathfinding.WaypointBear> ().head_shot ();
	}
}
