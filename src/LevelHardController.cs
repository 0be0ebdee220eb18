/*
 * Colours the first number stars yellow and the rest gray; for number 2 with three stars that
 * gives yellow, yellow, gray, and 0 gives all gray.
 */
using UnityEngine;

public class LevelHardController : MonoBehaviour {
	public GameObject[] stars;
	
	public void SetStartNumber(int number){
		for(int i=0;i<stars.Length;i++){
			if(i<=number-1){
				stars[i].GetComponent<UISprite>().color=Color.yellow;
			}else{
				stars[i].GetComponent<UISprite>().color=Color.gray;
			}
		}
	}
}
