/*
 * Shows one motor stat as a label, progress bars and stars, plus an optional upgrade preview with
 * its cost.
 */
using UnityEngine;

public class MotorComInfoController : MonoBehaviour {
	public GameObject valueLabel;
	public GameObject currentProgress;
	public GameObject backProgress;
	public GameObject updateProgress;
	public GameObject updateValueLabel;
	public GameObject starGroup;
	public GameObject payCountLabel;
	public GameObject coinIcon;
	public GameObject moneyIcon;
	
	public void ShowCurrentInfo(int level,float value,float selfMaxValue,float maxValue){
		valueLabel.GetComponent<UILabel>().text=value+"";
		// Bars are fractions of maxValue: value 30, selfMaxValue 60 and maxValue 100 give 0.3 and
		// 0.6; the stars get level-1.
		currentProgress.GetComponent<UISlider>().value=value/maxValue;
		backProgress.GetComponent<UISlider>().value=selfMaxValue/maxValue;
		updateProgress.SetActive(false);
		updateValueLabel.SetActive(false);
		starGroup.GetComponent<MotorStarController>().ShowStars(level-1);
	}
	
	public void ShowUpdateInfo(float cost,bool isMoney,float currentValue,float updateValue,float maxValue){
		updateProgress.SetActive(true);
		updateValueLabel.SetActive(true);
		// The label shows the gain, e.g. going from 30 to 40 gives +10, while the bar shows 40/100
		// = 0.4.
		updateValueLabel.GetComponent<UILabel>().text="+"+(updateValue-currentValue);
		updateProgress.GetComponent<UISlider>().value=updateValue/maxValue;
		
		payCountLabel.GetComponent<UILabel>().text=cost+"";
		// isMoney picks which currency icon shows beside the cost.
		if(isMoney){
			coinIcon.SetActive(false);
			moneyIcon.SetActive(true);
		}else{
			coinIcon.SetActive(true);
			moneyIcon.SetActive(false);	
		}
	}
}
