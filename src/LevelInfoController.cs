/*
 * Slides the level name, difficulty and record panels in from the left, and fills the record panel
 * from saved per-level data. Start records each panel's scene position as its target and moves the
 * panel 1.5 units left as its start point. MoveIn then either snaps the panels to their targets or
 * tweens them there with staggered delays.
 */
using UnityEngine;

public class LevelInfoController : MonoBehaviour {
	public GameObject levelName;
	private Vector3 levelNameMovePositon;
	private Vector3 levelNameOriginlocalPosition;
	
	public GameObject levelHard;
	private Vector3 levelHardMovePositon;
	private Vector3 levelHardOriginlocalPosition;
	
	public GameObject levelRecordInfo;
	private Vector3 levelRecordInfoMovePositon;
	private Vector3 levelRecordInfoOriginlocalPosition;
	
	public GameObject rankLabel;
	private int rank;
	public GameObject bestTimeLabel;
	public GameObject [] cups;

	
	void Start () {
		InitlocalPosition();
	}

	/// <summary>
	/// Must run before MoveIn, which relies on these positions. Example: a panel placed at x=0.2
	/// gets target 0.2 and start -1.3.
	/// </summary>
	private void InitlocalPosition(){
		levelNameMovePositon=levelName.gameObject.transform.localPosition;
		levelName.gameObject.transform.localPosition=new Vector3(levelName.gameObject.transform.localPosition.x-1.5f,levelName.gameObject.transform.localPosition.y,levelName.gameObject.transform.localPosition.z);
		levelNameOriginlocalPosition=levelName.gameObject.transform.localPosition;
		
		levelHardMovePositon=levelHard.gameObject.transform.localPosition;
		levelHard.gameObject.transform.localPosition=new Vector3(levelHard.gameObject.transform.localPosition.x-1.5f,levelHard.gameObject.transform.localPosition.y,levelHard.gameObject.transform.localPosition.z);
		levelHardOriginlocalPosition=levelHard.gameObject.transform.localPosition;
		
		levelRecordInfoMovePositon=levelRecordInfo.gameObject.transform.localPosition;
		levelRecordInfo.gameObject.transform.localPosition=new Vector3(levelRecordInfo.gameObject.transform.localPosition.x-1.5f,levelRecordInfo.gameObject.transform.localPosition.y,levelRecordInfo.gameObject.transform.localPosition.z);
		levelRecordInfoOriginlocalPosition=levelRecordInfo.gameObject.transform.localPosition;
	}
	
	public void MoveIn(){
		// With animation off, the panels jump straight to their targets and no tween is started.
		if(!GameMenuValue.isOpenAnimation){
			levelName.gameObject.transform.localPosition=levelNameMovePositon;
			levelHard.gameObject.transform.localPosition=levelHardMovePositon;
			levelRecordInfo.gameObject.transform.localPosition=levelRecordInfoMovePositon;
			return;
		}
		// Stopping running tweens and jumping back to the start keeps a repeated call from
		// tweening from a half-moved position.
		resetPositon();
		// Only x is tweened, in local space; the 0.01, 0.1 and 0.2 second delays make the panels
		// arrive one after another.
		iTween.MoveTo(levelName,iTween.Hash("x",levelNameMovePositon.x,"delay",0.01f,"islocal",true));
		iTween.MoveTo(levelHard,iTween.Hash("x",levelHardMovePositon.x,"delay",0.1f,"islocal",true));
		iTween.MoveTo(levelRecordInfo,iTween.Hash("x",levelRecordInfoMovePositon.x,"delay",0.2f,"islocal",true));
	}
	
	private void resetPositon(){
		iTween.Stop(levelName);
		iTween.Stop(levelHard);
		iTween.Stop(levelRecordInfo);
		levelName.gameObject.transform.localPosition=levelNameOriginlocalPosition;
		levelHard.gameObject.transform.localPosition=levelHardOriginlocalPosition;
		levelRecordInfo.gameObject.transform.localPosition=levelRecordInfoOriginlocalPosition;
	}
	
	public void UpdateRecordInfo(int levelIndex){
		// Rank 0 means no stored rank; rank r shows only cups[r-1], so rank 0 or a rank above
		// cups.Length shows no cup.
		rank=PlayerPrefs.GetInt("rank"+levelIndex,0);
		for(int i=0;i<cups.Length;i++){
			if(i==rank-1){
				cups[i].SetActive(true);
			}else{
				cups[i].SetActive(false);
			}
		}
		rankLabel.GetComponent<UILabel>().text=rank==0?"无":PlayerPrefs.GetInt("rank"+levelIndex,0)+"";
		// A best time of 0 is treated as no record and shown as a dashed placeholder.
		bestTimeLabel.GetComponent<UILabel>().text=PlayerPrefs.GetFloat("bestTime"+levelIndex,0f)==0f?"--:--.---":GameMenuValue.FormatTime(PlayerPrefs.GetFloat("bestTime"+levelIndex,0f));
	}
}
