// STAND-IN: the third-party waypoint asset. Each path (an object tagged "Path" whose children are
// its waypoints, the last "WaypointEnd") registers itself in WaypointManager.Paths by name; the
// walker on an animal takes SetPath, StartMove and Stop and moves it along the waypoints.
using System.Collections.Generic;
using UnityEngine;

public static class WaypointManager
{
	public static readonly Dictionary<string, WaypointPath> Paths = new Dictionary<string, WaypointPath>();
}

public class WaypointPath : MonoBehaviour
{
	void Awake() { WaypointManager.Paths[name] = this; }
}

public class WaypointWalker : MonoBehaviour
{
	public float speed = 10;
	public WaypointPath path;
	public bool moving;
	int next;

	void SetPath(WaypointPath newPath) { path = newPath; next = 0; }
	void StartMove() { moving = true; }
	void Stop() { moving = false; }

	/// <summary>Moves towards the next waypoint and lands exactly on it once within a step.</summary>
	void Update()
	{
		if (!moving || path == null || next >= path.transform.childCount) return;
		Vector3 target = path.transform.GetChild(next).position;
		Vector3 way = target - transform.position;
		float step = speed * Time.deltaTime;
		if (way.magnitude <= step)
		{
			transform.position = target;
			next++;
		}
		else
			transform.position = transform.position + way * (step / way.magnitude);
	}
}
