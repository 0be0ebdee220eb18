/*
 * Runs the start-nitro period: StartNitro stores its length and activates the object, Start
 * publishes it to GameMenuValue, and Update counts unpaused time until it ends, then deactivates
 * itself.
 */
using UnityEngine;

public class StartNitroController : MonoBehaviour {
	private float nitroTime;
	private float timeCount;
	void Start () 
	{
		// Runs on first activation, which StartNitro triggers after setting nitroTime.
		GameMenuValue.startNitroSecond = nitroTime;
		GameMenuValue.isStartNitro = true;
	}
	
	void Update ()
	{
		if(!GameMenuValue.isPause)
		{
			timeCount += Time.deltaTime;
			if(timeCount >= nitroTime)
			{
				GameMenuValue.isStartNitro = false;
				GameMenuValue.startNitroSecond = 0;
				gameObject.SetActive(false);
			}
		}
	}
	public void StartNitro(float time)
	{
		nitroTime = time;
		gameObject.SetActive(true);
	}
}
