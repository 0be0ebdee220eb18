using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Root of the menu scene. MenuStack holds the shown menu on top with MainMenu at the bottom; only
/// the top menu is active. Dialogs are not on the stack and instead narrow camera input to
/// DialogLayer.
/// </summary>
public class MenuController : MonoBehaviour {

	public LayerMask NGUILayer;
	public LayerMask DialogLayer;
	private Stack <GameObject> MenuStack;

	public GameObject MenuCamera;
	public GameObject MainMenu;
	public GameObject LevelMenu;
	public GameObject MotorMenu;
	public GameObject StoreMenu;
	public GameObject SettingMenu;
	public GameObject HelpMenu;
	public GameObject AboutMenu;

	public GameObject DialogPanel;
	public GameObject NoMoneyDialog;
	public GameObject UnClockLevelDialog;
	public GameObject GameClockDialog;
	public GameObject BuySuccessDialog;
	public GameObject UpdateNoMoneyDialog;
	public GameObject BuyWaitDialog;
	public GameObject ExitDialog;

	// The objects carrying each controller. MotorController is on MotorMenu beside
	// MotorSelectRefitController; the MotorSelectController object (the bike carousel) is on only
	// with the garage, since its touch handlers would swipe bikes under the other menus.
	public GameObject BottomBarController;
	public GameObject LevelController;
	public GameObject MotorController;
	public GameObject MotorSelectController;
	public GameObject StoreController;
	public GameObject HelpController;

	public AudioSource MenuMusic;
	private bool isShowDialog;

	void Start () {
		GameMenuValue.InitIsOpenAnimation();
		GameMenuValue.ReadSettingInfo();
		GameMenuValue.isHelpScene = false;
		// Buttons enabled before the settings were read follow the saved effect volume now.
		VolumeController.sharedInstance().DoEffectVolume(GameMenuValue.effectVolume);
		if(MenuMusic){
			MenuMusic.volume = GameMenuValue.musicVolume;
			MenuMusic.Play();
		}
		InitMenu();
		// A menu is switched on only when it is shown, so its Start runs then, after the settings
		// above are read, and its buttons' OnEnable picks up the saved volume.
		if(LoadLevel.isSelectLevel){
			// Back from a race: straight to track select, with the main menu beneath.
			LoadLevel.isSelectLevel = false;
			MenuStack.Push(MainMenu);
			ShowStartGameLevelSelectMenu();
		}else if(GameMenuValue.isGuideOpen && PlayerPrefs.GetInt("FinishHelpScene",0) == 1){
			// The tutorial is done but the guide goes on in the garage.
			MenuStack.Push(MainMenu);
			ShowStartGameMotorMenu();
		}else{
			ShowMainMenu();
		}
	}

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(isShowDialog){
				HideDialog();
			}else if(MenuStack.Count > 1){
				BackMenu();
			}else{
				ShowDialog(DialogType.Exit);
			}
		}
	}

	void OnEnable () {
		VolumeController.doMusicVolume += ChangeMusicVolume;
	}

	void OnDisable () {
		VolumeController.doMusicVolume -= ChangeMusicVolume;
	}

	public void ChangeMusicVolume (float volume) {
		if(MenuMusic){
			MenuMusic.volume = volume;
		}
	}

	//初始化菜单
	private void InitMenu(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		MainMenu.SetActive(false);
		LevelMenu.SetActive(false);
		HideMotorMenu();
		StoreMenu.SetActive(false);
		SettingMenu.SetActive(false);
		HelpMenu.SetActive(false);
		AboutMenu.SetActive(false);
		HideAllDialog();
		isShowDialog = false;
		MenuStack = new Stack<GameObject>();
	}

	//显示主菜单
	public void ShowMainMenu(){
		// The stack is cleared down to the main menu.
		while(MenuStack.Count != 0){
			HideMenu(MenuStack.Pop());
		}
		MenuStack.Push(MainMenu);
		OpenMenu(MainMenu);
	}

	//选择关卡（下一步选择摩托）
	public void ShowSelectMotorLevelSelectMenu(){
		PushMenu(LevelMenu);
		LevelController.GetComponent<LevelController>().ShowSelectMotorButton();
	}

	//选择关卡（开始游戏）
	public void ShowStartGameLevelSelectMenu(){
		PushMenu(LevelMenu);
		LevelController.GetComponent<LevelController>().ShowStartGameButton();
	}

	//选择摩托（下一步选择关卡）
	public void ShowSelectLevelMotorMenu(){
		PushMenu(MotorMenu);
		MotorController.GetComponent<MotorController>().ShowSelectLevelButton();
	}

	//选择摩托（开始游戏）
	public void ShowStartGameMotorMenu(){
		PushMenu(MotorMenu);
		MotorController.GetComponent<MotorController>().ShowStartGameButton();
	}

	//商店（现金）
	public void ShowStoreMoneyMenu(){
		PushMenu(StoreMenu);
		StoreController.GetComponent<StoreController>().ShowMoneyBoard();
	}

	//商店（金币）
	public void ShowStoreCoinMenu(){
		PushMenu(StoreMenu);
		StoreController.GetComponent<StoreController>().ShowCoinBoard();
	}

	//设置
	public void ShowSettingMenu(){
		PushMenu(SettingMenu);
	}

	//帮助
	public void ShowHelpMenu(){
		PushMenu(HelpMenu);
	}

	//关于
	public void ShowAboutMenu(){
		PushMenu(AboutMenu);
	}

	//返回之前菜单
	public void BackMenu(){
		// The main menu is the floor; the menu beneath shows again with its on-show action.
		if(MenuStack.Count > 1){
			HideMenu(MenuStack.Pop());
			OpenMenu(MenuStack.Peek());
		}
	}

	/// <summary>
	/// Hides the top menu and shows menu on top of it. A menu already on the stack is not pushed
	/// twice: the menus above it are closed instead.
	/// </summary>
	private void PushMenu(GameObject menu){
		if(MenuStack.Contains(menu)){
			while(MenuStack.Peek() != menu){
				HideMenu(MenuStack.Pop());
			}
		}else{
			if(MenuStack.Count != 0){
				HideMenu(MenuStack.Peek());
			}
			MenuStack.Push(menu);
		}
		OpenMenu(menu);
	}

	/// <summary>
	/// The menu is switched on before its on-show action, so tweens it starts run and a first
	/// activation has run OnEnable.
	/// </summary>
	private void OpenMenu(GameObject menu){
		if(menu == MotorMenu){
			// The garage first, so MotorController's Start (button positions) runs before the
			// carousel's Start, which moves those buttons.
			MotorMenu.SetActive(true);
			MotorSelectController.SetActive(true);
			MotorSelectController.GetComponent<MotorSelectController>().ShowMotor();
			return;
		}
		menu.SetActive(true);
		if(menu == MainMenu){
			BottomBarController.GetComponent<BottomBarController>().StartMoveLabel();
		}else if(menu == LevelMenu){
			LevelController.GetComponent<LevelController>().InfoMoveIn();
		}
	}

	private void HideMenu(GameObject menu){
		if(menu == MotorMenu){
			HideMotorMenu();
			return;
		}
		menu.SetActive(false);
	}

	private void HideMotorMenu(){
		MotorMenu.SetActive(false);
		MotorSelectController.SetActive(false);
	}

	//显示对话框
	public void ShowDialog(DialogType type){
		// Only the dialog layer takes input while a dialog is open, so menus behind it can't be
		// clicked. Any other dialog closes first, and the dialog is switched off and on so its
		// labels refresh in OnEnable.
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = DialogLayer;
		HideAllDialog();
		DialogPanel.SetActive(true);
		GetDialog(type).SetActive(true);
		MotorSelectController.GetComponent<MotorSelectController>().isShowDialog = true;
		isShowDialog = true;
	}

	//隐藏对话框
	public void HideDialog(){
		MenuCamera.GetComponent<UICamera>().eventReceiverMask = NGUILayer;
		HideAllDialog();
		MotorSelectController.GetComponent<MotorSelectController>().isShowDialog = false;
		isShowDialog = false;
	}

	private void HideAllDialog(){
		NoMoneyDialog.SetActive(false);
		UnClockLevelDialog.SetActive(false);
		GameClockDialog.SetActive(false);
		BuySuccessDialog.SetActive(false);
		UpdateNoMoneyDialog.SetActive(false);
		BuyWaitDialog.SetActive(false);
		ExitDialog.SetActive(false);
		DialogPanel.SetActive(false);
	}

	private GameObject GetDialog(DialogType type){
		switch(type){
		case DialogType.NoMoney:
			return NoMoneyDialog;
		case DialogType.UnClockLevel:
			return UnClockLevelDialog;
		case DialogType.GameClock:
			return GameClockDialog;
		case DialogType.BuySuccess:
			return BuySuccessDialog;
		case DialogType.UpdateNoMoney:
			return UpdateNoMoneyDialog;
		case DialogType.BuyWait:
			return BuyWaitDialog;
		default:
			return ExitDialog;
		}
	}
}
