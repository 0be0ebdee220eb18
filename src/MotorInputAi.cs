/*
 * Drives an AI motorbike. Each frame of a running race it picks one of three AIMotorAttribute sets
 * from the gap to the player and writes it to MotorControl. It then steers toward the next
 * waypoint, sets brake and shift from turn rate and speed, and asks MotorInput for a reset after
 * staying slow for 2 s. Waypoints are the children of Race_Manager's DistanceTransformContainer,
 * loaded on the first running frame. Before the start or after finishing, it holds the brake and
 * releases all other input. RacePrepare assigns motorAttributeAll on the AI prefabs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One difficulty level: CheckPlayerPos chooses among its three sets every frame.
/// </summary>
[System.Serializable]
public class AIMotorAttributeAll
{
	public string name;
	public AIMotorAttribute afterPlayerAttribute;
	public AIMotorAttribute beforePlayerAttribute;
	public AIMotorAttribute nearPlayerAttribute;
}

[System.Serializable]
public class AIMotorAttribute
{
	public float  speedTorque    = 100.0f;
	public float  shiftTorque    = 200.0f;
	public float  brakeTorque    = 700.0f;
	public float  maxSteerAngle = 42; 
}

public class MotorInputAi : MonoBehaviour {
	private MotorInput motorInput;
	private GameObject wayPointManager;
	private ArrayList waypoints;
	private int currentWaypoint = 0;
	private float resetTimer = 0;
	private float resetTime = 2.0f;
	private float randomSize = 30;
	private Vector3 lastPosition;
	private Vector2 randomOffset = new Vector2(0, 0);
	[HideInInspector]
	public AIMotorAttributeAll motorAttributeAll;

	void Start () 
	{
		motorInput = gameObject.GetComponent<MotorInput> ();
		
		ApplyAttribute(motorAttributeAll.afterPlayerAttribute);
	}

	void Update ()
	{
		if (!motorInput.myRM)
			return;
		if(motorInput.myRM.raceState != RaceState.Started || motorInput.rr.IsRacerFinished)
		{
			motorInput.Brake = true;
			motorInput.Shift = false;
			motorInput.Vertical = 0;
			motorInput.Horizontal = 0;
			if(IsInvoking("ResetAfterTime"))
			{
				CancelInvoke("ResetAfterTime");
			}
		}
		else
		{
			if (!wayPointManager)
			{
				GetWaypoints();
			}
			else
			{
				CheckPlayerPos();
				
				NavigateTowardsWaypoint();
				
				CheckBrakeAndShift();
				
				CheckReset();
			}
		}

	}

	void CheckPlayerPos()
	{
		// Positive when this racer's RacerDistance exceeds the player's. For example, 250 vs 200
		// gives 50, which applies afterPlayerAttribute; -40 applies beforePlayerAttribute; 10
		// applies nearPlayerAttribute.
		float distance = motorInput.rr.RacerDetail.RacerDistance - motorInput.myRM.playerDetail.RacerDistance;
		if(distance > 30)
		{
			ApplyAttribute(motorAttributeAll.afterPlayerAttribute);
		}
		else if(distance < -30)
		{
			ApplyAttribute(motorAttributeAll.beforePlayerAttribute);
		}
		else
		{
			ApplyAttribute(motorAttributeAll.nearPlayerAttribute);
		}
	}


	void ApplyAttribute(AIMotorAttribute attribute)
	{
		if(motorInput && motorInput.control)
		{
			motorInput.control.torque = attribute.speedTorque;
			motorInput.control.shiftTorque = attribute.shiftTorque;
			motorInput.control.brakeTorque = attribute.brakeTorque;
			motorInput.control.maxSteerAngle = attribute.maxSteerAngle;
		}
	}

	void GetWaypoints() 
	{
		//Find the Waypoint Manager
		RacingGameKit.Race_Manager rm = GameObject.FindObjectOfType<RacingGameKit.Race_Manager>();
		wayPointManager = rm.DistanceTransformContainer;
		Transform[] waypointTransforms = wayPointManager.GetComponentsInChildren<Transform>();
		
		waypoints = new ArrayList();
		// Starts at 1 because the first transform returned is the container's own.
		for (int i = 1; i < waypointTransforms.Length; ++i) {
			waypoints.Add(waypointTransforms[i].gameObject);
		}
	}
	
	void NavigateTowardsWaypoint() 
	{
		//Get the relative position of the waypoint to the car
		Transform waypoint = ((GameObject)waypoints[currentWaypoint]).transform;
		// The target is shifted by randomOffset and taken at the bike's own height, then converted
		// to local space so x is the sideways offset.
		Vector3 waypointPos = transform.InverseTransformPoint(waypoint.position.x + randomOffset.x, transform.position.y, waypoint.position.z + randomOffset.y);
		
		// x / magnitude is the sine of the angle to the target. Multiplying by 5 means about 11.5
		// degrees reaches full lock after the clamp, and Lerp 0.2 smooths the change each frame.
		motorInput.Horizontal = Mathf.Lerp(motorInput.Horizontal, waypointPos.x / waypointPos.magnitude * 5, 0.2f);
		motorInput.Vertical = 1;
		
		//If close enough to the Waypoint pick the next waypoint
		if(waypointPos.magnitude < randomSize) 
		{
			currentWaypoint++;

			// Rerolls a 20–27 arrival radius and a ±5 offset at each waypoint, so the path varies.
			randomSize = UnityEngine.Random.value*7f + 20f;
			randomOffset = new Vector2(UnityEngine.Random.value * 10f - 5f, UnityEngine.Random.value * 10f - 5f);
			if (currentWaypoint >= waypoints.Count) 
			{
				// Wraps back to the first waypoint for the next lap.
				currentWaypoint=0;
			}
		}   
	}
	
	void CheckBrakeAndShift() 
	{
		// Brakes only when |Horizontal| times speed is over 40 and speed is at least 20.
		// Horizontal 0.5 at speed 90 gives 45, so it brakes; 1.0 at speed 15 gives 15, so it does
		// not.
		if (Mathf.Abs(motorInput.Horizontal) * rigidbody.velocity.magnitude > 40) 
		{
			if(rigidbody.velocity.magnitude < 20)
			{
				motorInput.Brake = false;
			}
			else
			{
				motorInput.Brake = true;
			}
		}
		else 
		{
			motorInput.Brake = false;
		}

		// While braking, Shift keeps its previous value.
		if (!motorInput.Brake) 
		{
			if (Mathf.Abs (motorInput.Horizontal) < 0.7f) 
			{
				motorInput.Shift = true;
			}
			else
			{
				motorInput.Shift = false;
			}
		}
		
	}
	
	void CheckReset() 
	{
		// Speed below 3 for longer than resetTime (2 s) calls Reset; any faster frame restarts the
		// count.
		if (rigidbody.velocity.magnitude < 3.0f) 
		{
			resetTimer += Time.deltaTime;
			if (resetTimer > resetTime) 
			{
				resetTimer = 0;
				motorInput.Reset();
			}
		}
		else 
		{
			resetTimer = 0.0f;
		}
	}
	
	void ResetAfterTime() 
	{
		motorInput.Reset();
	}
	
}
