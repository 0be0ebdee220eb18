/*
 * Follows the object carrying MotorInputPlayer from a distance, height and pitch preset chosen
 * from cameraPos, with the preset index saved in PlayerPrefs. Each late frame it eases toward the
 * preset, widens the field of view and shows the wind effect at shift torque, fades the radial
 * blur in during forced shift or nitro, and adds random shake when set. While a help-scene camera
 * is set, blending toward it replaces all of this.
 */
using UnityEngine;
using System;

public class MotorCamera : MonoBehaviour
{
	public Transform target;
	public float smooth = 0.3f;
	public Transform player;
	float yVelocity = 0.0f;
	float xVelocity = 0.0f;
	int Switch;
	float backAngle;
	private float distance = 5f;
	private float haight = 5f;
	private float Angle = 20f;
	public CameraPos[] cameraPos;
	public CC_RadialBlur radialBlur;
	private float percentage = 3f;
	public  bool isshakeCamera;
	public GameObject  windEffect;
	MotorControl carScript;
	private Camera helpSceneCamera;
	BlurEffect blur;

	void Start()
	{
		windEffect.SetActive(false);
		Switch = PlayerPrefs.GetInt("cameraPos",0);
		distance = cameraPos[Switch].distance;
		 Angle = cameraPos[Switch].angle;
		haight = cameraPos[Switch].height;
		radialBlur = GetComponent<CC_RadialBlur> ();
		// Radial blur is kept only at the highest equipment rating; otherwise it is destroyed and
		// the field is nulled so that later checks skip it.
		if(EquipmentRate.GetEPR()!=EquipmentRate.EPR.Hight){
			if (radialBlur) {
				Destroy(radialBlur);
				radialBlur=null;
			}
		}
		blur = GetComponent<BlurEffect>();
	
	}
	
	void LateUpdate()
	{
		if (helpSceneCamera != null) {
			transform.position=Vector3.Lerp(transform.position,helpSceneCamera.transform.position,0.05f);
			transform.rotation=Quaternion.Slerp(transform.rotation,helpSceneCamera.transform.rotation,0.05f);
			camera.fieldOfView=Mathf.Lerp(camera.fieldOfView,helpSceneCamera.fieldOfView,0.05f);
				return;
		}
		// Lerping by 0.1 each frame lets a preset switch from ChangeCamara glide in.
		distance = Mathf.Lerp (distance, cameraPos[Switch].distance, 0.1f);
		Angle =Mathf.Lerp (Angle, cameraPos[Switch].angle, 0.1f);
		haight = Mathf.Lerp (haight, cameraPos[Switch].height, 0.1f);
		if(!target)
		{
			// The target is found lazily, so positioning starts on the next frame.
			target=FindObjectOfType<MotorInputPlayer>().transform;
			carScript=target.GetComponent<MotorControl>();
		}
		else
		{
			if(carScript.curTorque==carScript.shiftTorque){
				camera.fieldOfView = Mathf.Lerp (camera.fieldOfView, carScript.forceShift ? 100 : 90, 0.1f);	
				windEffect.SetActive(true);	
			}
			else
			{
				// Example: speed 150 gives 150/10+60 = 75 degrees; from speed 200 up, the clamp
				// holds 80.
				camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, Mathf.Clamp(carScript.speed/10+60,60,80), 0.1f);
				windEffect.SetActive(false);	
			}
			if(radialBlur)
			{
				if(carScript.forceShift|| GameMenuValue.isStartNitro)
				{
					radialBlur.enabled=true;
					radialBlur.amount=Mathf.Lerp(radialBlur.amount,0.04f,0.1f);
				}
				else if(radialBlur.enabled)
				{
					radialBlur.amount=Mathf.Lerp(radialBlur.amount,0,0.1f);
					if(radialBlur.amount<0.01f)
					{
						radialBlur.enabled=false;
					}
				}
			}

	// In gear 0 above speed 2, the camera yaws 180 degrees round.
	if(carScript.currentGear==0 &&carScript.speed>2)
			{
				backAngle=180;
			}
			else{
				backAngle=0;
			}
			float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, target.eulerAngles.y+backAngle, ref yVelocity, smooth);

			transform.eulerAngles = new Vector3(Angle, angle, 0);

			// Pulls back along the view direction, so pitch also raises the camera, then adds
			// haight above the target.
			Vector3 desiredPosition = transform.rotation * -Vector3.forward;
			transform.position = target.position + new Vector3(0, haight, 0) + (desiredPosition * distance);

		
			if (isshakeCamera) {
				float movePercentageX = UnityEngine.Random.Range (-percentage, percentage);
				float movePercentageY = UnityEngine.Random.Range (-percentage, percentage);
				Vector3 shakeVec = new Vector3 (movePercentageX, movePercentageY, 0) * 0.1f;
				// Each axis shifts up to 0.3 units on top of this frame's follow position.
				transform.localPosition = transform.localPosition + shakeVec;
			}
	
	}
	}

	public void ChangeCamara(){
		Switch++;
		if (Switch >= cameraPos.Length)
			Switch = 0;
		
		PlayerPrefs.SetInt("cameraPos",Switch);
	}

	public void ShakeCamera()
	{
		isshakeCamera = true;
		// Shake ends 0.75 seconds after the call; a second call does not cancel the first reset.
		Invoke ("ResetShakeCamera", 0.75f);
	}

	void ResetShakeCamera()
	{

		isshakeCamera = false;
	}

	public void ChangeHelpSceneCamera(Camera camera){
	
		helpSceneCamera = camera;
	}
	public void DisableHelpSceneCamera(){
		
		helpSceneCamera = null;
	}
}
