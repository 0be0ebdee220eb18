/*
 * Scrolls a set of tip labels across a bar, each label showing a different randomly chosen tip.
 * StartMoveLabel picks the tips and resets positions, then schedules moveLabel to launch one
 * looping move per tick until every label is moving.
 */
using UnityEngine;

public class BottomBarController : MonoBehaviour
{
	public GameObject[] labels;
	public GameObject tipInfos;
	public float moveDictance, moveTime;
	private int index = 0;
	public Vector3 orginPostion;
	private int[] tipRandom;

	public void StartMoveLabel ()
	{
		// Stops any earlier schedule so that a restart does not run two launch sequences at once.
		CancelInvoke ();
		index = 0;
		tipRandom = new int[labels.Length];
		int i = 0;
		bool isGood = false;
		// Draws indices until each label has one not used by an earlier label; this needs at least
		// as many tips as labels, or the loop cannot finish.
		do {
			tipRandom [i] = UnityEngine.Random.Range (0, tipInfos.GetComponent<TipInfoManager> ().tipInfos.Length);
			isGood = true;
			for (int j = 0; j < i; j++) {
				if (tipRandom [i] == tipRandom [j]) {
					isGood = false;
					break;
				}
			}
			if (isGood) {
				i++;
			} 
		} while(i < labels.Length);
		for (int n = 0; n < labels.Length; n++) {
			iTween.Stop (labels [n]);
			labels [n].gameObject.transform.position = orginPostion;
			labels [n].GetComponent<UILabel> ().text = tipInfos.GetComponent<TipInfoManager> ().tipInfos [tipRandom [n]];
		}
		// Dividing moveTime by the label count staggers the launches evenly: moveTime 12 with 4
		// labels starts one every 3 seconds.
		InvokeRepeating ("moveLabel", 0, moveTime / labels.Length);
	}

	void moveLabel ()
	{	
		if (index < labels.Length) {
			iTween.MoveTo (labels [index], iTween.Hash ("x", labels [index].gameObject.transform.position.x - moveDictance, "easetype", "linear", "looptype", "loop", "time", moveTime));
			index++;
		} else {
			CancelInvoke ();
		}
	}
}
