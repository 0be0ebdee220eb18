/*
 * Builds the level map from the unlock count saved in PlayerPrefs. It decides which levels and
 * route segments are shown, greyed or hidden, and which level is selected.
 */
using UnityEngine;

public class LevelSelectManager : MonoBehaviour {
	public GameObject[] Levels;
	public GameObject[] RoutePaths;
	public GameObject leveInfoManager;
	
	public int showLevel;
	public int unClockLevelCount;
	
	void Start () {
		showLevel=PlayerPrefs.GetInt("CurrentLevel",1);
		leveInfoManager.GetComponent<LevelInfoManager>().ReadSaveKeep();
		unClockLevelCount=PlayerPrefs.GetInt("unClockLevelCount",1);
		InitRoutPaths();
		ShowLevelSelected(showLevel);
	}
	
	public void unClockLevelSelect(){
		leveInfoManager.GetComponent<LevelInfoManager>().ReadSaveKeep();
		unClockLevelCount=PlayerPrefs.GetInt("unClockLevelCount",1);
		// After an unlock, the newest unlocked level becomes the selected one.
		showLevel=unClockLevelCount;
		
		InitRoutPaths();
		ShowLevelSelected(showLevel);
	}
	
	private void InitRoutPaths(){
		for(int i=0;i<RoutePaths.Length;i++){
			// With unClockLevelCount 3: paths 0 and 1 are white, path 2 is grey, and the rest are
			// hidden.
			if(i<unClockLevelCount-1){
				RoutePaths[i].SetActive(true);
				RoutePaths[i].GetComponent<UISprite>().color=Color.white;
			}else if(i==unClockLevelCount-1){
				RoutePaths[i].SetActive(true);
				RoutePaths[i].GetComponent<UISprite>().color=Color.grey;
			}else{
				RoutePaths[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// index is 1-based. With unClockLevelCount 3, Levels[0..2] are normal or selected, Levels[3]
	/// shows as locked, and later ones are hidden.
	/// </summary>
	public void ShowLevelSelected(int index){
		showLevel=index;
		for(int i=0;i<Levels.Length;i++){
			if(i==index-1){
				Levels[i].SetActive(true);
				Levels[i].GetComponent<LevelSelectButton>().ShowSelected();
			}else{
				if(i<unClockLevelCount){
					Levels[i].SetActive(true);
					Levels[i].GetComponent<LevelSelectButton>().ShowNormal();
				}else if(i==unClockLevelCount){
					Levels[i].SetActive(true);
					Levels[i].GetComponent<LevelSelectButton>().ShowClock();
				}else{
					Levels[i].SetActive(false);
				}
			}
		}
	}

	
}
