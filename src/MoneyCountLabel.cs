using UnityEngine;

public class MoneyCountLabel : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		// Rewritten every frame so any change to moneyCount shows at once.
		gameObject.GetComponent<UILabel>().text = GameMenuValue.moneyCount + "";
	}
}
