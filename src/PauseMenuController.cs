/*
 * Slides the pause menu's back button, top bars and pause board in and out. InitPosition, run once
 * from Start, keeps each element's editor position as its in-position and moves the element to an
 * out-position. MoveIn tweens to the in-positions, and MoveOut tweens to the out-positions and
 * then deactivates the menu. GameMenuController calls these when the pause menu is pushed onto or
 * popped off its stack.
 */
using UnityEngine;

public class PauseMenuController : MonoBehaviour {

	public GameObject topBar;
	private Vector3 topOriginPosition;
	private Vector3 topMovePosition;
	public GameObject topRightBar;
	private Vector3 topRightOriginPosition;
	private Vector3 topRightMovePosition;
	public GameObject backButton;
	private Vector3 backButtonOriginPosition;
	private Vector3 backButtonMovePosition;
	public GameObject pauseBoard;
	private Vector3 pauseBoardOriginPosition;
	private Vector3 pauseBoardMovePosition;
	
	// Use this for initialization
	void Start () {
		InitPosition();
	}

	//初始化位置信息
	public void InitPosition(){
		// With animation off, positions stay untouched and MoveOut hides the menu directly.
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
		//pauseBoard的移动位置
		pauseBoardMovePosition = pauseBoard.gameObject.transform.localPosition;
		// The board is mirrored across x=0 and pushed 50 further: from local x 200 it goes to
		// -250, and from -100 it goes to 50.
		pauseBoard.gameObject.transform.localPosition = new Vector3(-pauseBoard.gameObject.transform.localPosition.x-50,pauseBoard.gameObject.transform.localPosition.y,pauseBoard.gameObject.transform.localPosition.z);
		pauseBoardOriginPosition = pauseBoard.gameObject.transform.localPosition;
	}
	
	//菜单移入
	public void MoveIn(){
		if(!GameMenuValue.isOpenAnimation){
			return;
		}
		// Cancels the pending MoveOut timer on this object so completeClearSelf does not hide a
		// menu that is coming back.
		iTween.Stop(gameObject);
		iTween.MoveTo(backButton,iTween.Hash("y",backButtonMovePosition.y,"islocal",true));
		iTween.MoveTo(topBar,iTween.Hash("y",topMovePosition.y,"islocal",true));
		iTween.MoveTo(topRightBar,iTween.Hash("y",topRightMovePosition.y,"islocal",true));
		iTween.MoveTo(pauseBoard,iTween.Hash("x",pauseBoardMovePosition.x,"islocal",true));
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
		iTween.MoveTo(pauseBoard,iTween.Hash("x",pauseBoardOriginPosition.x,"islocal",true));
		// Timer only; when it ends, completeClearSelf turns the menu off.
		iTween.ValueTo(gameObject, iTween.Hash ("from", 0, "to", 100, "onupdate", "onclearSelf", "oncomplete", "completeClearSelf"));
	}
	
	public void updateClearSelf (int value){
		
	}
	
	/// <summary>
	/// Called by iTween when the MoveOut timer completes.
	/// </summary>
	public void completeClearSelf (){
		gameObject.SetActive(false);
	}
}
