/*
 * Tracks which refit attribute (1 speed, 2 brake, 3 nitrogen, 4 control, 0 none) is selected for
 * the current motor, highlights its button, sets the upgrade label and routes the upgrade button
 * to the matching MotorSelectController method. MotorSelectController calls init after each
 * refresh; when the selected attribute has no upgrade left, the selection moves to the first
 * attribute that still has one.
 */
using UnityEngine;

public class MotorSelectRefitController : MonoBehaviour {
	
	//right left controller init 
	public GameObject[] RefitComponents;
	public GameObject motorSelectController;
	/// <summary>
	/// Selected attribute; the selected button sits at RefitComponents[refitIndex - 1], and 0
	/// leaves every button normal.
	/// </summary>
	private int refitIndex;
	
	//refit update title label
	public GameObject updateRefitLabel;
	
	// Use this for initialization
	public void init(){
		if(motorSelectController.GetComponent<MotorSelectController>().isClockMotor()){
			// For an isClock motor every refit button is shown normal and the label is left
			// unchanged.
			ShowRefitSelected(0);
		}else{
			// If the selected attribute has no upgrade left, isAllUpdate moves refitIndex to the
			// first one that does, and the upgrade button is enabled only if such an attribute
			// exists.
			if(!isRefitAllUpdate(refitIndex)){
				gameObject.GetComponent<MotorController>().SetRefitUpdateButtonEnabel(!isAllUpdate());
			}
			
			ShowRefitSelected(refitIndex);
			updateLabel(refitIndex);
		}
	}
	
	//update refit label
	private void updateLabel(int index){
		// Index 0 and any other value outside 1 to 4 give the finished label.
		switch(index){
		case 1:
			updateRefitLabel.GetComponent<UILabel>().text = "升级速度";
			break;
		case 2:
			updateRefitLabel.GetComponent<UILabel>().text = "升级制动";
			break;
		case 3:
			updateRefitLabel.GetComponent<UILabel>().text = "升级氮气";
			break;
		case 4:
			updateRefitLabel.GetComponent<UILabel>().text = "升级控制";
			break;
		default:
			updateRefitLabel.GetComponent<UILabel>().text = "完成升级";
			break;
		}
	}
	
	//is all update by refit
	private bool isRefitAllUpdate(int index){
		// True when the given attribute can still be upgraded; 0 and unknown values give false.
		switch(index){
		case 1:
			return motorSelectController.GetComponent<MotorSelectController>().ShowSpeedUpdateInfo();
		case 2:
			return motorSelectController.GetComponent<MotorSelectController>().ShowBrakeUpdateInfo();
		case 3:
			return motorSelectController.GetComponent<MotorSelectController>().ShowNitrogenUpdateInfo();
		case 4:
			return motorSelectController.GetComponent<MotorSelectController>().ShowControlUpdateInfo();
		default:
			break;
		}

		return false;
	}
	
	//is all update
	private bool isAllUpdate(){
		if(motorSelectController.GetComponent<MotorSelectController>().ShowSpeedUpdateInfo()){
			refitIndex = 1;
		}else if(motorSelectController.GetComponent<MotorSelectController>().ShowBrakeUpdateInfo()){
			refitIndex = 2;
		}else if(motorSelectController.GetComponent<MotorSelectController>().ShowNitrogenUpdateInfo()){
			refitIndex = 3;
		}else if(motorSelectController.GetComponent<MotorSelectController>().ShowControlUpdateInfo()){
			refitIndex = 4;
		}else{
			refitIndex = 0;
			return true;
		}
			
		return false;
	}
	
	//show selected refit
	public void ShowRefitSelected(int index){
		refitIndex = index;
		
		//select refit bar
		for(int i = 0; i < RefitComponents.Length; i ++){
			// Buttons are 0-based, so index 2 highlights RefitComponents[1]; with index 0 no
			// button matches.
			if(i == index - 1){
				RefitComponents[i].GetComponent<RefitSelectButton>().ShowSelected();
				updateLabel(refitIndex);
			}else{
				RefitComponents[i].GetComponent<RefitSelectButton>().ShowNormal();
			}
		}
		//set refit update normal or by index.
		switch(index){
		case 1:
			if(!motorSelectController.GetComponent<MotorSelectController>().ShowSpeedUpdateInfo()){
				RefitComponents[index - 1].GetComponent<RefitSelectButton>().ShowNormal();
				init();
			}
			break;
		case 2:
			if(!motorSelectController.GetComponent<MotorSelectController>().ShowBrakeUpdateInfo()){
				RefitComponents[index - 1].GetComponent<RefitSelectButton>().ShowNormal();
				init();
			}
			break;
		case 3:
			if(!motorSelectController.GetComponent<MotorSelectController>().ShowNitrogenUpdateInfo()){
				RefitComponents[index - 1].GetComponent<RefitSelectButton>().ShowNormal();
				init();
			}
			break;
		case 4:
			if(!motorSelectController.GetComponent<MotorSelectController>().ShowControlUpdateInfo()){
				RefitComponents[index - 1].GetComponent<RefitSelectButton>().ShowNormal();
				init();
			}
			break;
		default:
			break;
		}
	}
	
	//buy current selected refit
	public void BuyCurrentSelectedRefit()
	{
		// With refitIndex 0 nothing is bought.
		RefitSelectedBuy(refitIndex);
	}
	
	//refit by index
	public void RefitSelectedBuy(int index)
	{
		// Nitrogen maps to UpdateNitrogen, which raises the motor's shiftLevel.
		switch(index){
		case 1:
			motorSelectController.GetComponent<MotorSelectController>().UpdateSpeed();
			break;
		case 2:
			motorSelectController.GetComponent<MotorSelectController>().UpdateBrake();
			break;
		case 3:
			motorSelectController.GetComponent<MotorSelectController>().UpdateNitrogen();
			break;
		case 4:
			motorSelectController.GetComponent<MotorSelectController>().UpdateControl();
			break;
		default:
			break;
		}
		
	}
}
