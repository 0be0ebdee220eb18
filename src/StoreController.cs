/*
 * Switches the store between its money and coin boards. Each Show method tweens both boards' local
 * x so the chosen board sits at 0 and the other at ±1500. It also enables only the arrow that
 * leads to the hidden board, and marks the active tab with the yellow sprite and a white label.
 */
using UnityEngine;

public class StoreController : MonoBehaviour {
	public GameObject moneyBoard;
	public GameObject coinBoard;
	public GameObject leftButton;
	public GameObject rightButton;

	public GameObject moneyPopButton;
	public GameObject moneyPopLabel;
	public GameObject coinPopButton;
	public GameObject coinPopLabel;

	public void ShowMoneyBoard() {
		// Running tweens are stopped first, so a quick second click does not leave two MoveTo
		// tweens driving the same board.
		iTween.Stop (moneyBoard);
		iTween.Stop (coinBoard);
		
		iTween.MoveTo (moneyBoard, iTween.Hash ("x", 0f, "islocal", true));
		// The money board is shown at 0 with the coin board off at +1500; ShowCoinBoard moves the
		// money board to -1500 instead.
		iTween.MoveTo (coinBoard, iTween.Hash ("x", 1500f, "islocal", true));
		// Only the right arrow stays active here; StoreRightButton is the one that calls
		// ShowCoinBoard.
		leftButton.SetActive (false);
		rightButton.SetActive (true);
		moneyPopButton.GetComponent<UISprite>().spriteName = "Button_Yellow";
		moneyPopLabel.GetComponent<UILabel>().color = Color.white;
		coinPopButton.GetComponent<UISprite>().spriteName = "Button_Grey";
		coinPopLabel.GetComponent<UILabel>().color = Color.grey;
	}

	public void ShowCoinBoard() {
		iTween.Stop (moneyBoard);
		iTween.Stop (coinBoard);
		
		iTween.MoveTo (moneyBoard, iTween.Hash ("x", -1500f, "islocal", true));
		iTween.MoveTo (coinBoard, iTween.Hash ("x", 0f, "islocal", true));
		leftButton.SetActive (true);
		rightButton.SetActive (false);
		moneyPopButton.GetComponent<UISprite>().spriteName = "Button_Grey";
		moneyPopLabel.GetComponent<UILabel>().color = Color.grey;
		coinPopButton.GetComponent<UISprite>().spriteName = "Button_Yellow";
		coinPopLabel.GetComponent<UILabel>().color = Color.white;
	}
}
