/*
 * Slides the settings menu's back button, top bars and settings board in and out. InitPosition,
 * run once from Start, keeps each element's editor position as its in-position and shifts the
 * element to an out-position. MoveIn and MoveOut tween between the two positions, and MoveOut then
 * deactivates the menu. GameMenuController drives the menu through MoveIn and MoveOut.
 */
using UnityEngine;

public class GameSettingMenuController : MonoBehaviour {

	public GameObject topBar;
	private Vector3 topOriginPosition;
	private Vector3 topMovePosition;
	public GameObject topRightBar;
	private Vector3 topRightOriginPosition;
	private Vector3 topRightMovePosition;
	public GameObject settingBoard;
	private Vector3 settingBoardOriginPosition;
	private Vector3 settingBoardMovePosition;
	public GameObject backButton;
	private Vector3 backButtonOriginPosition;
	private Vector3 backButtonMovePosition;
	
	// Use this for initialization
	void Start () {
		InitPosition();
	}
	
	//初始化位置信息
	private void InitPosition(){
		// Without animation nothing is recorded, and MoveOut just switches the menu off.
		if(!GameMenuValue.isOpenAnimation){
			return;
		}
		//backButton的移动位置
		backButtonMovePosition = backButton.gameObject.transform.localPosition;
		backButton.gameObject.transform.localPosition = new Vector3(backButton.gameObject.transform.localPosition.x,backButton.gameObject.transform.localPosition.y+100,backButton.gameObject.transform.localPosition.z);
		backButtonOriginPosition = backButton.gameObject.transform.localPosition;
		//Top的移动位置
		topMovePosition = topBar.gameObject.transform.localPosition;
		topBar.gameObject.transform.localPosition = new Vector3(topBar.gameObject.transform.localPosition.x,topBar.gameObject.transform.localPosition.y+100,topBar.gameObject.transform.localPosition.z);
		topOriginPosition = topBar.gameObject.transform.localPosition;
		//TopRight的移动位置
		topRightMovePosition = topRightBar.gameObject.transform.localPosition;
		topRightBar.gameObject.transform.localPosition = new Vector3(topRightBar.gameObject.transform.localPosition.x,topRightBar.gameObject.transform.localPosition.y+100,topRightBar.gameObject.transform.localPosition.z);
		topRightOriginPosition = topRightBar.gameObject.transform.localPosition;
		//设置框的移动位置
		settingBoardMovePosition = settingBoard.gameObject.transform.localPosition;
		// The board travels farther than the bars: a board at local y 0 starts at -700, and MoveIn
		// raises it back to 0.
		settingBoard.gameObject.transform.localPosition = new Vector3(settingBoard.gameObject.transform.localPosition.x,settingBoard.gameObject.transform.localPosition.y-700,settingBoard.gameObject.transform.localPosition.z);
		settingBoardOriginPosition = settingBoard.gameObject.transform.localPosition;
	}
	
	//菜单移入
	public void MoveIn(){
		if(!GameMenuValue.isOpenAnimation){
			return;
		}
		// Stops the menu's own MoveOut timer so that its completion cannot switch the menu off
		// while it slides back in.
		iTween.Stop(gameObject);
		iTween.MoveTo(backButton,iTween.Hash("y",backButtonMovePosition.y,"islocal",true));
		iTween.MoveTo(topBar,iTween.Hash("y",topMovePosition.y,"islocal",true));
		iTween.MoveTo(topRightBar,iTween.Hash("y",topRightMovePosition.y,"islocal",true));
		iTween.MoveTo(settingBoard,iTween.Hash("y",settingBoardMovePosition.y,"islocal",true));
	}
	
	//菜单移出
	public void MoveOut(){
		if(!GameMenuValue.isOpenAnimation){
			gameObject.SetActive(false);
			return;
		}
		iTween.MoveTo(backButton,iTween.Hash("y",backButtonOriginPosition.y,"islocal",true));
		iTween.MoveTo(topBar,iTween.Hash("y",topOriginPosition.y,"islocal",true));
		iTween.MoveTo(topRightBar,iTween.Hash("y",topRightOriginPosition.y,"islocal",true));
		iTween.MoveTo(settingBoard,iTween.Hash("y",settingBoardOriginPosition.y,"islocal",true));
		// This ValueTo only times the slide-out; completeClearSelf then deactivates the menu.
		iTween.ValueTo(gameObject, iTween.Hash ("from", 0, "to", 100, "onupdate", "onclearSelf", "oncomplete", "completeClearSelf"));
	}
	
	public void updateClearSelf (int value){

	}
	/// <summary>
	/// iTween oncomplete target of the MoveOut timer.
	/// </summary>
	public void completeClearSelf (){
		gameObject.SetActive(false);
	}
}
