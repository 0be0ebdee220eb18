using UnityEngine;

/// <summary>
/// The menu guide after the tutorial: a tip pointing back to the garage once coins are bought, then
/// a tip pointing at the start button once the first upgrade is done.
/// </summary>
public class MenuHelpController : MonoBehaviour {
	public GameObject BackMotorTips;
	public GameObject StartGameTips;
	/// <summary>
	/// Set once a step has shown a tip, so a late first Start does not hide it again.
	/// </summary>
	private bool isGuideShown;

	void Start () {
		if(!isGuideShown){
			BackMotorTips.SetActive(false);
			StartGameTips.SetActive(false);
		}
	}

	//第四步：提示返回摩托界面
	public void ShowBackMotorGuideFour(){
		isGuideShown = true;
		BackMotorTips.SetActive(true);
	}

	//第六步：提示开始游戏
	public void ShowStartGameGuideSix(){
		isGuideShown = true;
		BackMotorTips.SetActive(false);
		StartGameTips.SetActive(true);
	}
}
