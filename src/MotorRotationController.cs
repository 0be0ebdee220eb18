/*
 * Spins the motor body and turntable around y and the light circle around z, and pulses the
 * circle's alpha, while rotation is on. Nothing spins until StartRotation is called. Start
 * captures the three rotations so that StopRotation can snap them back.
 */
using UnityEngine;
//摩托、转台、光圈的旋转
public class MotorRotationController : MonoBehaviour 
{
	public  GameObject  body;
	private  Quaternion  bodyQua;
	
	public  GameObject  circle;
	private  Quaternion  circleQua;
	
	public  GameObject  table;
	private  Quaternion  tableQua;
	
	private  Color  newColor;
	//判断是否停止旋转
	private  bool  isStop = true;
	// Use this for initialization
	void Start () 
	{
		InitRotation();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//没停止则旋转
		if(!isStop)
		{
			PlayRotation();
		}
	}
	//初始化三个物体旋转的角度
	private void InitRotation()
	{
		bodyQua = body.gameObject.transform.rotation;
		
		circleQua = circle.gameObject.transform.rotation;
		
		tableQua = table.gameObject.transform.rotation;
	}
	//播放旋转，摩托与转台基于y轴旋转，光圈基于z轴旋转并闪烁
	private void  PlayRotation()
	{
		newColor = circle.renderer.material.GetColor("_TintColor");
		// Alpha swings between 0.3 and 0.7, and with Time.time scaled by 0.2 over a length of 0.4
		// one full cycle takes 4 seconds.
		newColor.a = 0.3f + Mathf.PingPong (Time.time*0.2f, 0.4f);
		circle.renderer.material.SetColor("_TintColor", newColor);
		
		// Steps are per frame, so at 60 fps the body and table turn 30° per second and the circle
		// turns 120° per second.
		body.transform.eulerAngles = new Vector3(body.transform.eulerAngles.x,body.transform.eulerAngles.y+0.5f,body.transform.eulerAngles.z);

		table.transform.eulerAngles = new Vector3(table.transform.eulerAngles.x,table.transform.eulerAngles.y+0.5f,table.transform.eulerAngles.z);
		
		circle.transform.eulerAngles = new Vector3(circle.transform.eulerAngles.x,circle.transform.eulerAngles.y,circle.transform.eulerAngles.z+2);
	}
	//开始旋转
	public  void  StartRotation()
	{
		if(!isStop)
		{
			return;
		}
		isStop = false;
	}
	//停止旋转
	public  void  StopRotation()
	{
		if(isStop)
		{
			return;
		}
		isStop = true;
		
		// Restore the rotations captured in Start and a fixed alpha of 0.5; the guard above keeps
		// a repeated stop from doing this again.
		body.gameObject.transform.rotation = bodyQua;
		circle.gameObject.transform.rotation = circleQua;
		table.gameObject.transform.rotation = tableQua;
		
		newColor = circle.renderer.material.GetColor("_TintColor");
		newColor.a = 0.5f;
		circle.renderer.material.SetColor("_TintColor", newColor);
	}
}
