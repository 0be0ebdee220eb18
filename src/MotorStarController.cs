/*
 * Colours the first num stars yellow and the rest gray; with five stars and num 3 that gives three
 * yellow and two gray, and num 0 grays all.
 */
using UnityEngine;

public class MotorStarController : MonoBehaviour {
	
	public GameObject[] stars;
	
	
	//ShowStars
	public void ShowStars(int num){
		for(int i = 0; i < stars.Length; i ++){
			if(i < num){
				stars[i].GetComponent<UISprite>().color = Color.yellow;
			}else{
				stars[i].GetComponent<UISprite>().color = Color.gray;
			}
		}
	}
}
