using UnityEngine;

public class UpdateMoreCoinLable : MonoBehaviour
{
	public UILabel label;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The price is five times overCoinCount; for example, 3 shows as "15金币". It is recomputed
		// every frame.
		label.text = GameMenuValue.overCoinCount*5 + "金币" ;
	}
}
