using UnityEngine;

/// <summary>
/// Drives one bike from its MotorInput. Speeds are in km/h: torque is the top speed, shiftTorque
/// the top speed while shifting (nitro, a boost zone or the start nitro). The bike's speed is
/// written to rigidbody.velocity along its forward and its turn to rigidbody.angularVelocity; the
/// physics step moves it.
/// </summary>
public class MotorControl : MonoBehaviour {
	public MotorInput input;
	public float torque = 100;
	public float shiftTorque = 200;
	public float brakeTorque = 700;
	public float maxSteerAngle = 35;
	public float curTorque;
	public float speed;
	public int currentGear = 1;
	public bool groundHit;
	public bool crash;
	public bool forceShift;
	public float powerShift;

	/// <summary>
	/// Nitro can be used while any is left. Read at touch time, right after a script may have
	/// filled powerShift, so it is worked out on each read.
	/// </summary>
	public bool shifmotor {
		get { return powerShift > 0; }
	}

	// Seconds to reach the top speed from standstill.
	private const float accelerateTime = 4f;
	// Nitro burnt per second while input.Shift drives the bike.
	private const float nitroBurn = 20f;
	// km/h lost per second when rolling with no throttle.
	private const float coastDown = 10f;
	// Top speed and acceleration in reverse.
	private const float reverseSpeed = 15f;
	private const float reverseAccelerate = 10f;
	// Below this the bike counts as standing still.
	private const float standSpeed = 1f;
	// Turn radius in m is steerRadius / (Horizontal × maxSteerAngle): 0.43 × 35 rides a 100 m circle.
	private const float steerRadius = 1500f;

	private bool reversing;
	private bool isPlayer;
	private EleckTek.PauseController pauseController;

	void Start () {
		if(!input)
		{
			input = GetComponent<MotorInput>();
		}
		isPlayer = GetComponent<MotorInputPlayer>() != null;
		pauseController = FindObjectOfType<EleckTek.PauseController>();
		curTorque = torque;
	}

	void FixedUpdate () {
		if(!input)
		{
			input = GetComponent<MotorInput>();
		}
		if(!input || !rigidbody)
			return;
		// While paused nothing moves and nothing burns; the velocity is kept for the resume.
		if(pauseController && pauseController.activatePause)
			return;

		float dt = Time.fixedDeltaTime;
		// The speed is read back from the body, so a respawn that zeroes the velocity also stops
		// the bike here.
		Vector3 velocity = rigidbody.velocity;
		speed = new Vector3(velocity.x, 0, velocity.z).magnitude * 3.6f;
		if(speed < 0.01f)
		{
			speed = 0;
			reversing = false;
		}
		groundHit = transform.position.y < 1;

		bool braking = input.Brake || (input.Vertical < 0 && !reversing && speed > standSpeed);
		bool driving = !crash && !braking && !reversing && input.Vertical > 0;

		// Boost zones and the start nitro are free; the rider's own nitro burns powerShift.
		bool shifting = false;
		if(!crash && (forceShift || (isPlayer && GameMenuValue.isStartNitro)))
		{
			shifting = true;
		}
		else if(!crash && input.Shift && powerShift > 0)
		{
			shifting = true;
			if(driving)
			{
				powerShift = Mathf.Clamp(powerShift - nitroBurn * dt, 0, 100);
			}
		}
		curTorque = shifting ? shiftTorque : torque;

		// From standstill, pulling back (without the brake) starts reversing.
		if(!crash && !reversing && !input.Brake && input.Vertical < 0 && speed <= standSpeed)
		{
			reversing = true;
		}

		if(crash)
		{
			// A crashed bike has no drive and only rolls out.
			speed = Approach(speed, 0, brakeTorque / 40f * dt);
		}
		else if(reversing)
		{
			if(!input.Brake && input.Vertical < 0)
			{
				speed = Approach(speed, reverseSpeed * -input.Vertical, reverseAccelerate * dt);
			}
			else
			{
				speed = Approach(speed, 0, (input.Brake || input.Vertical > 0 ? brakeTorque / 20f : coastDown) * dt);
			}
			if(speed <= 0)
			{
				reversing = false;
			}
		}
		else if(braking)
		{
			speed = Approach(speed, 0, brakeTorque / 20f * dt);
		}
		else if(driving)
		{
			// Speeds up to the top speed in about accelerateTime, and slows down to it when above
			// (after a boost).
			float topSpeed = curTorque * input.Vertical;
			speed = Approach(speed, topSpeed, curTorque / accelerateTime * dt);
		}
		else
		{
			speed = Approach(speed, 0, coastDown * dt);
		}

		if(reversing)
		{
			currentGear = 0;
		}
		else
		{
			currentGear = 1 + (int)(speed / 30f);
			if(currentGear > 5)
			{
				currentGear = 5;
			}
		}

		float metersPerSecond = (reversing ? -speed : speed) / 3.6f;
		// Yaw rate grows with speed, so the turn radius does not depend on it; positive turns right.
		float yawRate = 0;
		if(!crash)
		{
			yawRate = metersPerSecond * input.Horizontal * maxSteerAngle / steerRadius;
		}

		Vector3 forward = transform.forward;
		forward = new Vector3(forward.x, 0, forward.z);
		float length = forward.magnitude;
		if(length > 0.0001f)
		{
			forward = forward * (1f / length);
		}
		rigidbody.velocity = forward * metersPerSecond;
		rigidbody.angularVelocity = new Vector3(0, yawRate, 0);
	}

	/// <summary>
	/// Invoked by name when a bike has left a boost zone for a while.
	/// </summary>
	public void StopForceShift () {
		forceShift = false;
	}

	/// <summary>
	/// Moves value toward target by at most step.
	/// </summary>
	private static float Approach (float value, float target, float step) {
		if(value < target)
		{
			value += step;
			return value > target ? target : value;
		}
		value -= step;
		return value < target ? target : value;
	}
}
