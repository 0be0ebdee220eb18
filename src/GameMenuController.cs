/*
 * Drives the in-game menus: a stack holds the menu shown on top, the Show methods send the top
 * menu out and push and animate in a new one, and BackMenu pops back, resuming play once the play
 * menu is on top again. Game state changes go out as SendMessage calls (OnStartGame, OnPauseGame
 * and so on) to the other scripts on this object. Dialogs switch the UI camera's event mask to the
 * dialog layer, so only dialog widgets take input until they are hidden. Update polls
 * GameMenuValue.isGameOver and the Escape key to drive the game-over, pause and exit flows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameMenuController : MonoBehaviour {

	/// <summary>
	/// Event mask for normal menu input; every dialog Hide method restores it.
	/// </summary>
	public LayerMask NGUILayer;
	public LayerMask DialogLayer;
	/// <summary>
	/// The top of the stack is the visible menu and the bottom is PlayMenu, pushed in InitGameMenu;
	/// BackMenu never pops below one entry.
	/// </summary>
	private Stack <GameObject> MenuStack;

	public GameObject PlayMenu;
	public GameObject PauseMenu;
	public GameObject SettingMenu;
	public GameObject OverMenu;
	public GameObject HelpMenu;
	public GameObject MenuCamera;
	public GameObject DialogPanel;
	public GameObject ExitDialog;
	public GameObject RestartDialog;
	public GameObject MoreCoinDialog;
	private bool isGamePause;
	private bool isGameOver;

	// Use this for initialization
	void Start () {
		Application.targetFrameRate=60;
		GameMenuValue.InitValue();
		InitGameMenu();
	}
	
	// Update is called once per frame
	void Update () {
		// GameMenuValue.isGameOver is set outside this class; the local flag, set by ShowOverMenu,
		// stops OverGame from running again on later frames.
		if(GameMenuValue.isGameOver && (!isGameOver)){
			OverGame();
		}
		// Escape is ignored until the play menu reports that the game has started; after that it
		// exits once the game is over, pauses while playing, and asks to exit when already paused.
		if(Input.GetKeyDown(KeyCode.Escape) && PlayMenu.GetComponent<PlayMenuController>().isStartGame){
			if(isGameOver){
				ExitGame();
			}else{
				if(!isGamePause){
					ShowPauseMenu();
				}else{
					ShowExitDialog();
				}
			}
		}
	}

	void OnApplicationPause(bool pauseStatus){
		// When the app is paused by the system mid-game, the pause menu is shown, unless the game
		// is over or already paused.
		if(pauseStatus && PlayMenu.GetComponent<PlayMenuController>().isStartGame){
			if(isGameOver){
				return;
			}
			if(!isGamePause){
				ShowPauseMenu();
			}
		}
	}
	//初始化游戏菜单
	public void InitGameMenu(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		isGamePause = false;
		isGameOver = false;
		//加载开始场景
		PlayMenu.SetActive(true);
		// With animation on, the menus stay active so their Start runs InitPosition and shifts
		// them to their out-positions; without animation they are simply switched off.
		if(!GameMenuValue.isOpenAnimation){
			PauseMenu.SetActive(false);
			SettingMenu.SetActive(false);
			OverMenu.SetActive(false);
		}else{
			PauseMenu.SetActive(true);
			SettingMenu.SetActive(true);
			OverMenu.SetActive(true);
		}
		ExitDialog.SetActive(false);
		RestartDialog.SetActive(false);
		DialogPanel.SetActive(false);
		MenuStack = new Stack<GameObject>();
		MenuStack.Push(PlayMenu);
		// Either shows the help screen or starts the game at once, so StartGame runs either here
		// or later from HideHelpMenu.
		ShowHelpMenu();
	}

	//返回之前菜单
	public void BackMenu(){
		// With only PlayMenu left there is nothing to go back to, so the call does nothing.
		if(MenuStack.Count>1){
			MoveOut(MenuStack.Peek());
			MenuStack.Pop();
			MoveIn(MenuStack.Peek());
			// Menus are matched by GameObject name, so PlayMenu's name must differ from the other
			// menus' names for this resume check to work.
			if(MenuStack.Peek().name.Equals(PlayMenu.name)){
				ResumeGame();
			}
		}
	}
	//显示暂停菜单
	public void ShowPauseMenu(){
		// The old top menu starts moving out before the pause menu is pushed, while Peek still
		// returns it.
		if(MenuStack.Count!=0){
			MoveOut(MenuStack.Peek());
		}
		PauseMenu.SetActive(true);
		MenuStack.Push(PauseMenu);
		PauseMenu.GetComponent<PauseMenuController>().MoveIn();
		PauseGame();
	}

	//显示设置菜单
	public void ShowSettingMenu(){
		if(MenuStack.Count!=0){
			MoveOut(MenuStack.Peek());
		}
		SettingMenu.SetActive(true);
		MenuStack.Push(SettingMenu);
		SettingMenu.GetComponent<GameSettingMenuController>().MoveIn();
	}

	//显示游戏结束菜单
	public void ShowOverMenu(){
		if(MenuStack.Count!=0){
			MoveOut(MenuStack.Peek());
		}
		OverMenu.SetActive(true);
		MenuStack.Push(OverMenu);
		OverMenu.GetComponent<GameOverMenuController>().MoveIn();
		isGameOver = true;
	}

	//显示帮助菜单
	public void ShowHelpMenu(){
		// A stored isNotShowHelp of 0, also the default when unset, shows help and hides the play
		// menu; any other value goes straight to StartGame.
		if(PlayerPrefs.GetInt("isNotShowHelp",0) == 0){
			PlayMenu.SetActive(false);
			HelpMenu.SetActive(true);
		}else{
			HelpMenu.SetActive(false);
			StartGame();
		}
	}

	//隐藏帮助菜单
	public void HideHelpMenu(){
		PlayMenu.SetActive(true);
		HelpMenu.SetActive(false);
		StartGame();
	}

	//菜单移出
	private void MoveOut(GameObject menu){
		// The name picks which controller to call; a menu matching none of the four names is left
		// untouched.
		if(menu.gameObject.name.Equals(PlayMenu.name)){
			PlayMenu.GetComponent<PlayMenuController>().MoveOut();
		}else if(menu.gameObject.name.Equals(PauseMenu.name)){
			PauseMenu.GetComponent<PauseMenuController>().MoveOut();
		}else if(menu.gameObject.name.Equals(SettingMenu.name)){
			SettingMenu.GetComponent<GameSettingMenuController>().MoveOut();
		}else if(menu.gameObject.name.Equals(OverMenu.name)){
			OverMenu.GetComponent<GameOverMenuController>().MoveOut();
		}
	}
	//菜单移入
	private void MoveIn(GameObject menu){
		// Reactivated first because its MoveOut may have switched it off.
		menu.SetActive(true);
		if(menu.gameObject.name.Equals(PlayMenu.name)){
			PlayMenu.GetComponent<PlayMenuController>().MoveIn();
		}else if(menu.gameObject.name.Equals(PauseMenu.name)){
			PauseMenu.GetComponent<PauseMenuController>().MoveIn();
		}else if(menu.gameObject.name.Equals(SettingMenu.name)){
			SettingMenu.GetComponent<GameSettingMenuController>().MoveIn();
		}else if(menu.gameObject.name.Equals(OverMenu.name)){
			OverMenu.GetComponent<GameOverMenuController>().MoveIn();
		}
	}

	//显示退出对话框
	public void ShowExitDialog(){
		// Input is limited to DialogLayer until the matching Hide call sets NGUILayer back.
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = DialogLayer;
		DialogPanel.SetActive(true);
		ExitDialog.SetActive(true);
	}

	//隐藏退出对话框
	public void HideExitDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		ExitDialog.SetActive(false);
		DialogPanel.SetActive(false);
	}

	//显示重新开始对话框
	public void ShowRestartDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = DialogLayer;
		DialogPanel.SetActive(true);
		RestartDialog.SetActive(true);
	}
	
	//隐藏重新开始对话框
	public void HideRestartDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		RestartDialog.SetActive(false);
		DialogPanel.SetActive(false);
	}

	//显示获取金币话框
	public void ShowMoreCoinDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = DialogLayer;
		DialogPanel.SetActive(true);
		MoreCoinDialog.SetActive(true);
	}
	
	//隐藏获取金币对话框
	public void HideMoreCoinDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		DialogPanel.SetActive(false);
		MoreCoinDialog.SetActive(false);
	}


	//隐藏除游戏界面外的菜单
	public void HideOtherMenu(){
		PauseMenu.SetActive(false);
		SettingMenu.SetActive(false);
		OverMenu.SetActive(false);
	}
	
	public void StartGame(){
		// SendMessage calls OnStartGame on every script on this GameObject; with Unity's default
		// options it logs an error if no script has that method.
		SendMessage("OnStartGame");
	}
	
	//游戏暂停
	public void PauseGame(){
		isGamePause = true;
		SendMessage("OnPauseGame");
	}
	
	//游戏继续
	public void ResumeGame(){
		isGamePause = false;
		SendMessage("OnResumeGame");
	}
	
	//重置游戏
	public void ResetGame(){
		SendMessage("OnResetGame");
	}
	
	//游戏摄像机方式
	public void CameraGame(){
		SendMessage("OnCameraGame");
	}
	
	//游戏结束
	public void OverGame(){
		// ShowOverMenu sets isGameOver before the results are filled in and OnOverGame is sent.
		ShowOverMenu();
		OverMenu.GetComponent<GameOverMenuController>().showOverInfo();
		SendMessage("OnOverGame");
	}

	//重新开始游戏
	public void RestartGame(){
		// Reloads the currently loaded scene through LoadLevel.
		LoadLevel.Load(Application.loadedLevelName);
	}

	//退出游戏
	public void ExitGame(){
		LoadLevel.isSelectLevel = true;
		LoadLevel.Load("MenuScene");
	}
}
