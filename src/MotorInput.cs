/*
 * Holds the shared input and reset state for one motorbike; MotorInputAi or MotorInputPlayer write
 * Horizontal, Vertical, Brake and Shift here. Every 0.2 s CheckWrongWay compares RacerDistance
 * samples, and Update schedules Reset four seconds after wrong-way driving begins and cancels it
 * when that stops. Reset only sets a flag and starts blinking. The next FixedUpdate moves the bike
 * to rr.ClosestDP (or its spawn pose), zeroes its velocity and puts it on a temporary layer. One
 * second later DisableResetState restores the layer and the renderers.
 */
using UnityEngine;

public class MotorInput : MonoBehaviour {
	private bool  brake					;
	private float horizontal = 0;
	private float vertical = 0;
	private bool shift = false;
	private bool needReset = false;
	public int originLayer;
	public MyRaceManager myRM;
	public MotorControl control;
	public RacingGameKit.Racer_Register rr;
	public Renderer[] renderers;
	private float lastDistance = -1;
	public bool isWrongWay = false;
	public bool isResetState = false;
	private Vector3 defaultPos;
	private Quaternion defaultRotation;


	//刹车
	public bool Brake
	{
		get { return brake; }
		set { brake = value; }
	}
	//转弯
	public float Horizontal
	{
		get { return horizontal; }
		// Clamped so larger inputs saturate; for example, 1.8 becomes 1.0 and -2 becomes -1.
		set { horizontal = Mathf.Clamp (value, -1.0f, 1.0f); }
	}
	//速度
	public float Vertical
	{
		get { return vertical; }
		set { vertical = Mathf.Clamp( value, -1.0f, 1.0f); }
	}
	//喷气
	public bool Shift
	{
		get { return shift; }
		set { shift = value; }
	}
	// Use this for initialization
	void Start () {
		originLayer = gameObject.layer;
		rr = GetComponent<RacingGameKit.Racer_Register >();
		myRM = GameObject.FindObjectOfType<RacePrepare>().myRM;
		control = GetComponent<MotorControl>();
		// Samples every 0.2 s instead of every frame, and CheckWrongWay works on the change
		// between two samples.
		InvokeRepeating("CheckWrongWay", 0, 0.2f);
		// The spawn pose is the reset target whenever rr.ClosestDP is missing.
		defaultPos = transform.position;
		defaultRotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () 
	{
		CheckWrongWayReset();
	}

	void FixedUpdate()
	{	
		if(needReset)
		{
			// Cleared first, so one Reset request moves the bike only once.
			needReset = false;
			Vector3 pos;
			Quaternion rotation;
			RacingGameKit.Racer_Register rr = GetComponent<RacingGameKit.Racer_Register>();
			if(rr.ClosestDP)
			{
				pos = rr.ClosestDP.transform.position;
				rotation = rr.ClosestDP.transform.rotation;
			}
			else
			{
				pos = defaultPos;
				rotation = defaultRotation;
			}
			transform.position = pos;
			transform.rotation = rotation;

			RaycastHit hit;
			// Casts 30 units down from the reset point and places the bike 0.7 above whatever it
			// hits; with no hit, the reset point's height is kept.
			if(Physics.Linecast(pos, pos + new Vector3(0, -30, 0),out hit))
			{
				transform.SetPositionY(hit.point.y + 0.7f);
			}

			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
			isResetState = true;
			// Stays on this layer for one second; DisableResetState then restores originLayer and
			// stops the blinking.
			SetToLayer(LayerMask.NameToLayer("MotorResetTempLayer"));
			Invoke("DisableResetState", 1.0f);
		}
	}

	public void Reset()
	{
		// Ignored unless the race is running, so resets before the start or after the finish do
		// nothing.
		if(GameObject.FindObjectOfType<MyRaceManager>().raceState != RaceState.Started)
			return;
		needReset = true;
		// Toggles the renderers every 0.1 s until DisableResetState cancels it.
		InvokeRepeating("ResetBlink",0, 0.1f);
	}

	void CheckWrongWay()
	{
		// While resetting, the distance jumps to the new position; resampling here stops that jump
		// from counting as wrong way.
		if(isResetState)
		{
			lastDistance = rr.RacerDetail.RacerDistance;
			isWrongWay = false;
			return;
		}

		if(!rr.IsRacerStarted)
			return;
		if(rr.IsRacerFinished)
			return;
			
		// lastDistance starts at -1, so the first sample after the start only records a baseline.
		if(lastDistance < 0)
		{
			lastDistance = rr.RacerDetail.RacerDistance;
			return;
		}
		else
		{
			// Flagged when RacerDistance rose by more than 0.7 since the last sample: 100 then
			// 100.8 gives -0.8, which is below -0.7.
			if(lastDistance - rr.RacerDetail.RacerDistance < -0.7f)
				isWrongWay = true;
			else
				isWrongWay = false;

			lastDistance = rr.RacerDetail.RacerDistance;
		}
	}

	void CheckWrongWayReset()
	{
		if(rr.IsRacerFinished)
		{
			if (IsInvoking("Reset")) 
			{
				CancelInvoke("Reset");
			}
			return;
		}
		if(isWrongWay)
		{
			// Starts a new Invoke only if none is pending, so the 4 s delay counts from the first
			// wrong-way frame.
			if(!IsInvoking("Reset"))
			{
				Invoke("Reset", 4.0f);
			}
		}
		else
		{
			if (IsInvoking("Reset")) 
			{
				CancelInvoke("Reset");
			}
		}
	}

	void DisableResetState()
	{
		isResetState = false;
		CancelInvoke("ResetBlink");
		SetToLayer(originLayer);
		for(int i = 0; i < renderers.Length; i++)
		{
			renderers[i].enabled = true;
		}
	}

	void ResetBlink()
	{
		if(myRM.pauseController.activatePause) 
			return;
		if (renderers == null || renderers.Length == 0) 
		{
			renderers = GetComponentsInChildren<Renderer>();
		}
		// Every renderer takes the negation of the first renderer's state, so they all blink in
		// step.
		bool enabled = !renderers[0].enabled;
		for (int i = 0; i < renderers.Length; i++) 
		{
			renderers [i].enabled = enabled;
		}
	}

	void OnDisable()
	{
		// Restores the layer and renderers if the bike is disabled in the middle of a reset.
		DisableResetState();
	}

	void SetToLayer(LayerMask layer)
	{
		// Applies the layer to this object and to its active children.
		Transform[] transforms = GetComponentsInChildren<Transform>();
		for(int i = 0; i < transforms.Length; i++)
		{
			transforms[i].gameObject.layer = layer;
		}
	}
}
