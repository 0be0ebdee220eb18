/*
 * A refit option button that works in two steps. A click on an unselected button asks
 * MotorSelectRefitController to select this index. Once ShowSelected has marked it, the next click
 * calls RefitSelectedBuy(index).
 */
using UnityEngine;

public class RefitSelectButton : MonoBehaviour {
	public int index;

	public GameObject motorRoot;

	public GameObject normal;

	public GameObject selected;

	public GameObject updateProgress;

	public GameObject updateValue;

	public bool isSelected;

	void OnEnable () {
		ChangeButtonVolume (GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}

	void OnDisable () { 
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume) {
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}

	public void OnClick() {
		// Within this class, isSelected changes only through ShowSelected and ShowNormal.
		if (isSelected == true) {
			motorRoot.GetComponent<MotorSelectRefitController>().RefitSelectedBuy(index);
		} else {
			motorRoot.GetComponent<MotorSelectRefitController>().ShowRefitSelected(index);
		}
	}

	public void ShowNormal () {
		isSelected = false;
		normal.SetActive (true);
		selected.SetActive (false);
		updateValue.SetActive (false);
		updateProgress.SetActive (false);
	}

	/// <summary>
	/// Unlike ShowNormal, this leaves updateValue and updateProgress as they are.
	/// </summary>
	public void ShowSelected () {
		isSelected = true;
		normal.SetActive (false);
		selected.SetActive (true);
	}
}
