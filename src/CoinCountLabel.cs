using UnityEngine;

public class CoinCountLabel : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Rewritten every frame so any change to coinCount shows at once.
		gameObject.GetComponent<UILabel>().text = GameMenuValue.coinCount + "";
	}
}
