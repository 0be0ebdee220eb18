/*
 * Opens the money store menu on click, except while the guide is open, when clicks are ignored;
 * its click sound follows the shared effect volume.
 */
using UnityEngine;

public class MainStoreButton : MonoBehaviour {
	public GameObject menuRoot;
	
	private void OnEnable(){
		ChangeButtonVolume(GameMenuValue.effectVolume);
		VolumeController.doEffectVolume += ChangeButtonVolume;
	}
	private void OnDisable(){
		VolumeController.doEffectVolume -= ChangeButtonVolume;
	}
	
	public void ChangeButtonVolume(float volume){
		gameObject.GetComponent<UIPlaySound>().volume = volume;
	}
	
	public void OnClick(){
		if(GameMenuValue.isGuideOpen){
			return;
		}else{
			menuRoot.GetComponent<MenuController>().ShowStoreMoneyMenu();	
		}
	}
}
