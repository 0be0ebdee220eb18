/*
 * Serializable holder for a camera's height, distance and angle settings.
 */
using UnityEngine;

[System.Serializable]
public class CameraPos
{
    public float height;
    public float distance;
    public float angle;
}
