using UnityEngine;


public class MotorInputPlayer : MonoBehaviour {

	private MotorInput motorInput;
	private float accelerationSensive;
	private bool brake = false;
	//对NGUI的控件进行操作将会用到这个相机
	private Camera NGUIGamera;
	private float resetTimer = 0;
	private float resetTime = 1.0f;
	
	private GameObject shiftEffect;
	private GameObject brakeEffect;
	
	// Use this for initialization
	void Start () {
		NGUIGamera = GameObject.Find ("MenuCamera").camera;
		
		shiftEffect = GameObject.Find("shiftEffect");
		brakeEffect = GameObject.Find("brakeEffect");
		shiftEffect.SetActive(false);
		brakeEffect.SetActive(false);

		MotorInputAi motorInputAi = GetComponent<MotorInputAi>();
		if(motorInputAi && motorInputAi.enabled)
		{
			Debug.LogError("ai com and player com can not exist together");
		}
		motorInput = GetComponent<MotorInput>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		accelerationSensive = 2 + GameMenuValue.sensitivity / 7f;

		if(motorInput == null)
			return;
		if(motorInput.myRM == null)
			return;
		if(motorInput.myRM.raceState == RaceState.Finished)
		{
			motorInput.Brake = true;
			motorInput.Horizontal = 0;
			motorInput.Vertical = 0;
			motorInput.Shift = false;
		}
		else if(motorInput.myRM.raceState == RaceState.Ready)
		{
			motorInput.Horizontal = 0;
			motorInput.Vertical = 0;
			motorInput.Shift = false;
			motorInput.Brake = false;
		}
		else
		{
			CheckShowReset();
			GameMenuValue.isWrongWay = motorInput.isWrongWay;
			motorInput.Horizontal = Input.acceleration.x * accelerationSensive;

			#if UNITY_EDITOR	
			motorInput.Horizontal = Input.GetAxis("Horizontal") * 0.3f;
			#endif
			if(brake)
			{
				motorInput.Vertical = -1;
			}
			else
			{
				motorInput.Vertical = 1;
			}

		}
		GameMenuValue.nitrogenRotation = motorInput.Horizontal;
	}
	
	void CheckShowReset()
	{
		if(motorInput.isResetState)
		{
			GameMenuValue.isShowReset = false;
			return;
		}
		if(motorInput.control.crash)
		{
			GameMenuValue.isShowReset = false;
			return;
		}
		if(motorInput.isWrongWay)
		{
			GameMenuValue.isShowReset = true;
			return;
		}
		if (rigidbody.velocity.magnitude < 2.0f) 
		{
			resetTimer += Time.deltaTime;
			if (resetTimer > resetTime) 
			{
				GameMenuValue.isShowReset = true;
			}
		}
		else 
		{
			GameMenuValue.isShowReset = false;
			resetTimer = 0.0f;
		}
	}
	
	void OnEnable()
	{
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchUp += On_TouchUp;
	}
	
	void OnDisable()
	{		
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}
	
	
	void OnDestroy()
	{		
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}
	
    
	// At the touch beginning 
	public void On_TouchStart( Gesture gesture){
		if(motorInput.myRM.raceState != RaceState.Started || motorInput.control.crash)
			return;

		if(gesture.position.x < Screen.width / 2f)
		{
			brake = true;
			if(brakeEffect)
			{
				brakeEffect.SetActive(true);
				brakeEffect.transform.position =  NGUIGamera.ScreenToWorldPoint(new Vector3(gesture.position.x, gesture.position.y, 1));
			}
		}
		else if(motorInput.control.shifmotor)
		{
			motorInput.Shift = true;
			if(shiftEffect)
			{
				shiftEffect.SetActive(true);
				shiftEffect.transform.position = NGUIGamera.ScreenToWorldPoint(new Vector3(gesture.position.x, gesture.position.y, 1));
			}
		}
	}
	
	// At the touch end
	public void On_TouchUp( Gesture gesture){
		if(motorInput.myRM.raceState != RaceState.Started)
		{
			brakeEffect.SetActive(false);
			shiftEffect.SetActive(false);
			return;
		}
		if(gesture.startPosition.x < Screen.width / 2f)
		{
			brake = false;
			if(brakeEffect)
			{
				brakeEffect.SetActive(false);		
			}
		}
		else
		{
			motorInput.Shift = false;
			if(shiftEffect)
			{
				shiftEffect.SetActive(false);
			}
		}
	}
}
