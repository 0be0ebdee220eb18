/*
 * Holds the motor prefabs and AI difficulty sets that RacePrepare picks from by index.
 */
using UnityEngine;

public class MotorInfoContainner : MonoBehaviour {
	public GameObject[] playerMotors;
	public GameObject[] AiMotors;
	public AIMotorAttributeAll[] aiLevelPrefab;
}
