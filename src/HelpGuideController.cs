/*
 * Drives the tutorial race by showing one tip at a time, pausing the game and limiting UI input
 * while a tip is up, then resuming when the player confirms. Each tip has a Show method and a
 * Start method. The Show method sets the camera's input mask to DialogLayer, shows the tip and
 * sends OnPauseGame. The Start method restores NGUILayer, hides the tip and sends OnResumeGame.
 * Game actions go out through SendMessage to the components of this GameObject. Pause and setting
 * menus are tracked on a stack with the play menu at the bottom, and Update opens the finish
 * screen once the shared game-over flag is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HelpGuideController : MonoBehaviour
{
	public LayerMask NGUILayer, DialogLayer;
	public GameObject MenuCamera;
	public GameObject PlayMenu;
	public GameObject PauseMenu;
	public GameObject SettingMenu;

	public GameObject BackGround, WelcomeTips, TurnLeftTips, TurnRightTips, UITips;
	public GameObject PressNitroTips, PressBrakeTips, GetNitroTips, GetNitroButtonTips;
	public GameObject NitroArrowTips, NitroArrowButtonTips, FinishTips;

	/// <summary>
	/// The bottom entry is PlayMenu, pushed in Start; BackMenu never pops below it.
	/// </summary>
	private Stack<GameObject> MenuStack;
	/// <summary>
	/// Local guard so that ShowFinish runs once, even though the shared game-over flag stays set.
	/// </summary>
	private bool isGameOver;
	
	public void Start ()
	{
		GameMenuValue.InitValue ();
		// Only the dialog layer takes input until the welcome tip is dismissed.
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		MenuStack = new Stack<GameObject> ();
		PlayMenu.SetActive (true);
		if (!GameMenuValue.isOpenAnimation) {
			PauseMenu.SetActive (false);
			SettingMenu.SetActive (false);
		} else {
			PauseMenu.SetActive (true);
			SettingMenu.SetActive (true);
		}
		// PlayMenu is pushed and then hidden; StartGuide shows it again when the player leaves the
		// welcome tip.
		MenuStack.Push (PlayMenu);
		PlayMenu.SetActive (false);
		WelcomeTips.SetActive (true);
		BackGround.SetActive (true);
		isGameOver = false;
	}

	public void Update ()
	{
		if (GameMenuValue.isGameOver && !isGameOver) {
			ShowFinish ();
		}
	}

	public void HideOtherMenu ()
	{
		PauseMenu.SetActive (false);
		SettingMenu.SetActive (false);
	}
	
	public void ShowPauseMenu ()
	{
		// Slides out whatever menu is on top before pushing the pause menu, and pauses the game
		// while it shows.
		if (MenuStack.Count != 0) {
			MoveOut (MenuStack.Peek ());
		}
		PauseMenu.SetActive (true);
		MenuStack.Push (PauseMenu);
		PauseMenu.GetComponent<PauseMenuController> ().MoveIn ();
		PauseGuide ();
	}
	
	public void ShowSettingMenu ()
	{
		if (MenuStack.Count != 0) {
			MoveOut (MenuStack.Peek ());
		}
		SettingMenu.SetActive (true);
		MenuStack.Push (SettingMenu);
		SettingMenu.GetComponent<GameSettingMenuController> ().MoveIn ();
	}
	
	void MoveOut (GameObject menu)
	{
		// Menus are matched by name, so the three menu objects need distinct names; an object that
		// matches none is left as it is.
		if (menu.gameObject.name.Equals (PlayMenu.name)) {
			PlayMenu.GetComponent<PlayMenuController> ().MoveOut ();
		} else if (menu.gameObject.name.Equals (PauseMenu.name)) {
			PauseMenu.GetComponent<PauseMenuController> ().MoveOut ();
		} else if (menu.gameObject.name.Equals (SettingMenu.name)) {
			SettingMenu.GetComponent<GameSettingMenuController> ().MoveOut ();
		}
	}
	
	void MoveIn (GameObject menu)
	{
		menu.SetActive (true);
		if (menu.gameObject.name.Equals (PlayMenu.name)) {
			PlayMenu.GetComponent<PlayMenuController> ().MoveIn ();
		} else if (menu.gameObject.name.Equals (PauseMenu.name)) {
			PauseMenu.GetComponent<PauseMenuController> ().MoveIn ();
		} else if (menu.gameObject.name.Equals (SettingMenu.name)) {
			SettingMenu.GetComponent<GameSettingMenuController> ().MoveIn ();
		}
	}

	public void BackMenu ()
	{
		// Does nothing while only PlayMenu remains; returning to PlayMenu also resumes the game.
		if (MenuStack.Count > 1) {
			MoveOut (MenuStack.Peek ());
			MenuStack.Pop ();
			MoveIn (MenuStack.Peek ());
			if (MenuStack.Peek ().name.Equals (PlayMenu.name)) {
				ResumeGuide ();
			}
		}
	}
	
	#region -->game control  <--

	public void CameraGame ()
	{
		// SendMessage calls methods of this name on the components of this GameObject;
		// LMenuCallback defines handlers with these names.
		SendMessage ("OnCameraGame");
	}
	
	public void PauseGuide ()
	{
		SendMessage ("OnPauseGame");
	}
	
	public void ResumeGuide ()
	{
		SendMessage ("OnResumeGame");
	}
	
	public void ResetGame ()
	{
		SendMessage ("OnResetGame");
	}

	#endregion

	#region -->guide control  <--

	public void StartGuide ()
	{
		// Hands input to the gameplay UI, shows the play menu and starts the race.
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		WelcomeTips.SetActive (false);
		PlayMenu.SetActive (true);
		BackGround.SetActive (false);
		SendMessage ("OnStartGame");
		GameMenuValue.countDown = 0;
	}

	public void TurnLeft ()
	{
		// The turn and UI tips dim the screen with BackGround; the nitro and brake tips below
		// leave it off.
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (true);
		TurnLeftTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartTurnLeft ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		TurnLeftTips.SetActive (false);
		ResumeGuide ();
	}

	public void TurnRight ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (true);
		TurnRightTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartTurnRight ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		TurnRightTips.SetActive (false);
		ResumeGuide ();
	}
	
	public void ShowUIHelp ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (true);
		UITips.SetActive (true);
		PauseGuide ();
	}

	public void StartUIHelp ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		UITips.SetActive (false);
		ResumeGuide ();
	}

	public void PressNitro ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (false);
		PressNitroTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartPressNitro ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		PressNitroTips.SetActive (false);
		ResumeGuide ();
		// Sent after the resume so that the game is no longer paused when the simulated press
		// arrives.
		SendMessage ("OnPressNitro");
	}
	
	public void PressBrake ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (false);
		PressBrakeTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartPressBrake ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		PressBrakeTips.SetActive (false);
		ResumeGuide ();
		SendMessage ("OnPressBrake");
	}
	
	public void ShowGetNitro ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (false);
		// The play menu slides out while the nitro tips show, and StartGetNitro slides it back in.
		PlayMenu.GetComponent<PlayMenuController> ().MoveOut ();
		GetNitroTips.SetActive (true);
		GetNitroButtonTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartGetNitro ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		PlayMenu.GetComponent<PlayMenuController> ().MoveIn ();
		GetNitroTips.SetActive (false);
		GetNitroButtonTips.SetActive (false);
		ResumeGuide ();
	}
	
	public void ShowNitroArrow ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		BackGround.SetActive (false);
		PlayMenu.GetComponent<PlayMenuController> ().MoveOut ();
		NitroArrowTips.SetActive (true);
		NitroArrowButtonTips.SetActive (true);
		PauseGuide ();
	}
	
	public void StartNitroArrow ()
	{
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = NGUILayer;
		BackGround.SetActive (false);
		PlayMenu.GetComponent<PlayMenuController> ().MoveIn ();
		NitroArrowTips.SetActive (false);
		NitroArrowButtonTips.SetActive (false);
		ResumeGuide ();
	}

	public void ShowFinish ()
	{
		// While isFirstInGuide reads 0, its default when unset, finishing resets the stored coins
		// to the default amount.
		if (PlayerPrefs.GetInt ("isFirstInGuide", 0) == 0) {
			CommonUtil.SetDataInt ("MoneyCount", GameMenuValue.defaultMoneyCount);
		}
		PlayerPrefs.SetInt ("FinishHelpScene", 1);
		BackGround.SetActive (true);
		MenuCamera.GetComponent<UICamera> ().eventReceiverMask = DialogLayer;
		FinishTips.SetActive (true);
		PlayMenu.GetComponent<PlayMenuController> ().MoveOut ();
		// OnOverGame hides the minimap and marks the game paused in LMenuCallback's handler.
		SendMessage ("OnOverGame");
		isGameOver = true;
	}

	#endregion
}
