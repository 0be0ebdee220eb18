/*
 * Gathers the Transforms under this object into the static waypoints array that FlyCam follows.
 * When draw is true, it also shows each waypoint as spheres in the editor.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
    public static Transform[] waypoints;
    public Color WaypointsColor = new Color(1f, 0.0f, 0.0f, 1f);
    public bool draw = true;

    void Awake()
    {
        // GetComponentsInChildren includes this object's own Transform, so it becomes the first
        // waypoint.
        waypoints = gameObject.GetComponentsInChildren<Transform>();
    }

    void OnDrawGizmos()
    {
        if (draw == true)
        {
            // Rebuilding the array here keeps the editor preview in step with added or moved
            // children.
            waypoints = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform pos in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(pos.position, 1f);
                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(pos.position, 6);
            }
        }       
    }
}
