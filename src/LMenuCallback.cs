/*
 * Carries out the game actions that the guide sends by message: start, pause, resume, reset,
 * camera change, game over, and simulated nitro and brake presses. It finds the pause controller
 * and race manager at Start and finds the player lazily in Update. It also measures paused time
 * and adds it to the race manager's pauseTime.
 */
using UnityEngine;
using EleckTek;

public class LMenuCallback : MonoBehaviour
{
	public PauseController pauseController;

	public GameObject player;
	public MyRaceManager myRm;

	private float savedTime;

	void Start ()
	{
		pauseController = FindObjectOfType (typeof(PauseController)) as PauseController;
		myRm = FindObjectOfType (typeof(MyRaceManager)) as MyRaceManager;
	}

	void Update ()
	{
		// The player may not exist yet at Start, so it is searched for each frame until found.
		if (!player) {
			player = (FindObjectOfType (typeof(MotorInputPlayer)) as MotorInputPlayer).gameObject;
		}
	}

	public void OnStartGame ()
	{
		GameMenuValue.isPause = false;
		(FindObjectOfType (typeof(RacePrepare)) as RacePrepare).StartRace ();
	}

	public void OnPauseGame ()
	{
		// Blur is turned on at pause only on high-rate devices outside the help scene, while
		// resume turns it off on any high-rate device.
		if (EquipmentRate.GetEPR () == EquipmentRate.EPR.Hight && !GameMenuValue.isHelpScene) {
			BlurEffect blur = Camera.main.gameObject.GetComponent<BlurEffect> ();
			if (blur) {
				blur.enabled = true;
			}
		}
		pauseController.activatePause = true;
		// Marks the start of the pause for OnResumeGame: pausing at 30.0 and resuming at 42.5 adds
		// 12.5 to pauseTime.
		savedTime = Time.time;
		GameMenuValue.isPause = true;
	}

	public void OnResumeGame ()
	{
		pauseController.activatePause = false;
		myRm.pauseTime += Time.time - savedTime;
		if (EquipmentRate.GetEPR () == EquipmentRate.EPR.Hight) {
			BlurEffect blur = Camera.main.gameObject.GetComponent<BlurEffect> ();
			if (blur) {
				blur.enabled = false;
			}
		}
		GameMenuValue.isPause = false;
	}

	public void OnResetGame ()
	{
		// A reset is skipped while the motor has crashed.
		if (!player.gameObject.GetComponent<MotorControl> ().crash) {
			player.gameObject.GetComponent<MotorInput> ().Reset ();
		}
	}

	public void OnCameraGame ()
	{
		(FindObjectOfType (typeof(MotorCamera)) as MotorCamera).ChangeCamara ();
	}

	public void OnOverGame ()
	{
		if (EquipmentRate.GetEPR () == EquipmentRate.EPR.Hight) {
			BlurEffect blur = Camera.main.gameObject.GetComponent<BlurEffect> ();
			if (blur) {
				blur.enabled = true;
			}
		}
		// The minimap camera is found by object name and hidden at game over.
		GameObject.Find ("MinimapCamera").SetActive (false);
		GameMenuValue.isPause = true;
	}

	public void OnPressNitro ()
	{
		player.gameObject.GetComponent<MotorControl> ().powerShift = 100;
		// Fakes a touch start at the current mouse position with full power, as if the player had
		// pressed.
		Gesture gesture = new Gesture ();
		gesture.position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		player.gameObject.GetComponent<MotorInputPlayer> ().On_TouchStart (gesture);
	}

	public void OnPressBrake ()
	{
		OnPressNitro ();
		// The brake reuses the nitro touch, then drops power to 0.
		player.gameObject.GetComponent<MotorControl> ().powerShift = 0;
	}
}
