/*
 * Moves this object around the shared WaypointCam.waypoints array in a loop. Each frame it turns
 * part of the way toward the current waypoint, then moves forward along its own facing. When it
 * comes within magnitudeMax of that waypoint, it moves on to the next one, and after the last it
 * goes back to the first.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour {
    public float rotateSpeed = 1;
    public float moveSpeed = 10;
    public float magnitudeMax = 10;
    /// <summary>
    /// Index into WaypointCam.waypoints that persists between frames; it wraps to 0 after the last
    /// entry.
    /// </summary>
    private int currentWaypoint = 0;

    void Update()
    {
        if (WaypointCam.waypoints.Length > 0)
            {
            Vector3 relativeWaypointPosition = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z));
            Vector3 lookPos = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z);
            Quaternion rotation = Quaternion.LookRotation(lookPos - transform.position);
            // Slerp by deltaTime * rotateSpeed turns only part of the way each frame, so the path
            // curves instead of snapping toward the target.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
            Vector3 direction = transform.TransformDirection(Vector3.forward);
            transform.position += direction * moveSpeed * Time.deltaTime;
            if (relativeWaypointPosition.magnitude < magnitudeMax)
            {
                currentWaypoint++;

                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }
            }
        }
    }
}
