/*
 * Slides an option board in and out on click, tracking whether it is shown in isShowBoard. The
 * board is reset to hidden (local x -500, flag cleared) at Start, on enable and on disable. Each
 * time the button reappears, the board therefore starts hidden.
 */
using UnityEngine;

public class MainOptionButton : MonoBehaviour {
	public GameObject optionBoard;
	private bool isShowBoard=false;
	
	void Start(){
		InitOptionBoardPosition();
	}
	private void OnEnable(){
		InitOptionBoardPosition();
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	private void OnDisable(){
		InitOptionBoardPosition();
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	
	void OnClick(){
		if(isShowBoard){
			HideOptionBoard();
		}else{
			ShowOptionBoard();	
		}
	}
	public void InitOptionBoardPosition(){
		isShowBoard=false;
		optionBoard.gameObject.transform.localPosition=new Vector3(-500,optionBoard.gameObject.transform.localPosition.y,optionBoard.gameObject.transform.localPosition.z);
	}
	
	public void HideOptionBoard(){
		isShowBoard=false;
		if(!GameMenuValue.isOpenAnimation){
			InitOptionBoardPosition();
		}else{
			// With animation on, hiding tweens to x -500 instead of jumping; the flag is already
			// cleared, so a quick second click shows the board again.
			iTween.MoveTo(optionBoard,iTween.Hash("x",-500,"islocal",true));
		}
	}
	
	public void ShowOptionBoard(){
		isShowBoard=true;
		if(!GameMenuValue.isOpenAnimation){
			optionBoard.gameObject.transform.localPosition=new Vector3(0,optionBoard.gameObject.transform.localPosition.y,optionBoard.gameObject.transform.localPosition.z);
		}else{
			iTween.MoveTo(optionBoard,iTween.Hash("x",0,"islocal",true));
		}
	}
	
	
}
