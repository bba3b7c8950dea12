using UnityEngine;
namespace com.dev.util.lib.Pathfinding {
	/// <summary>
	/// An enemy that walks its waypoints in turn at speed units a second, moving on once it reaches each.
	/// </summary>
	public class WaypointAgent : MonoBehaviour {

		public Waypoint[] waypoints;
		public float speed = 1;
		private int index;

		void Update () {
			if (index >= waypoints.Length) {
				return;
			}
			Vector3 target = waypoints [index].waypointPos;
			float distance = Vector3.Distance (transform.position, target);
			if (distance > 0) {
				transform.position += (target - transform.position) * System.Math.Min (1, speed * Time.deltaTime / distance);
			}
			if (waypoints [index].isReachWaypoint (transform.position)) {
				index++;
			}
		}

		public void head_shot () {
			GameObject.Find ("Cube").GetComponent<Control> ().play_headshot ();
			GameObject.Find ("IconHeadShot").GetComponent<dfSprite> ().Opacity = 1;
			Destroy (gameObject);
		}
	}
}
