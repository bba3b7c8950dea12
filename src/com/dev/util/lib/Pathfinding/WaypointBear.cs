namespace com.dev.util.lib.Pathfinding {
	/// <summary>
	/// The bear: walks and dies by a head shot as the other enemies do.
	/// </summary>
	public class WaypointBear : WaypointAgent {
	}
}
