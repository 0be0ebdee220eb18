/*
 * Button handler that starts the start-nitro for time seconds, decrements the matching 10, 15 or
 * 20 second stock and saves it to PlayerPrefs, then hides the panel.
 */
using UnityEngine;

public class StartNitroButton : MonoBehaviour {
	public int time;
	public GameObject StartNitroPanel;
	public StartNitroController startNitroController;

	void OnClick()
	{
		startNitroController.StartNitro(time);
		switch(time)
		{
		case 10:
			GameMenuValue.startNitro10SecNum --;
			PlayerPrefs.SetInt("StartNitro10SecNum", GameMenuValue.startNitro10SecNum);
			break;
		case 15:
			GameMenuValue.startNitro15SecNum --;
			PlayerPrefs.SetInt("StartNitro15SecNum", GameMenuValue.startNitro15SecNum);
			break;
		case 20:
			GameMenuValue.startNitro20SecNum --;
			PlayerPrefs.SetInt("StartNitro20SecNum", GameMenuValue.startNitro20SecNum);
			break;
		// Any other time still starts the nitro but changes no stock.
		default:
			Debug.Log("no this start nitro prop!");
			break;
		}
		StartNitroPanel.SetActive(false);
	}
}
