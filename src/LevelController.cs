/*
 * Shows exactly one of the start-game and select-motor buttons, and slides in the level info panel
 * on every InfoMoveIn call but the first.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {
	public GameObject StartGameButton;
	public GameObject SelectMotorButton;
	public GameObject levelInfoController;
	private bool isNotFirstTime=false;
	
	public void ShowStartGameButton(){
		StartGameButton.SetActive(true);
		SelectMotorButton.SetActive(false);
	} 
	
	public void ShowSelectMotorButton(){
		StartGameButton.SetActive(false);
		SelectMotorButton.SetActive(true);
	}
	
	public void InfoMoveIn(){
		// The first call only sets the flag; each later call runs the slide-in.
		if(isNotFirstTime){
			levelInfoController.GetComponent<LevelInfoController>().MoveIn();
		}
		isNotFirstTime=true;
	}
}
