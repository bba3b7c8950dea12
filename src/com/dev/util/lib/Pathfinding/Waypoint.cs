/*
 * Serializable waypoint data holding a position and a radius. isReachWaypoint reports whether a
 * point lies within that radius, inclusive, or within a distance the caller gives.
 */
using UnityEngine;
namespace com.dev.util.lib.Pathfinding {
	[System.Serializable]
	public class Waypoint {
		
		public int state_camshot = 0;
		public bool useDefault = true;
		public float radius=1;
		public Vector3 waypointPos = Vector3.zero;
		public int state_camera = 1;
		public Waypoint(){}
		public bool isReachWaypoint(Vector3 currentPos){
			return isReachWaypoint(currentPos,radius);
		}
		public bool isReachWaypoint(Vector3 currentPos, float r){
			if(Vector3.Distance(currentPos, waypointPos)<=r){
				return true;
			}
			return false;
		}
	}

}
