/*
 * Every frame, copies the three start-nitro counts from GameMenuValue into their labels, so the
 * shown counts follow changes made elsewhere.
 */
using UnityEngine;

public class UpdateAlreadyHaveCount : MonoBehaviour
{
	public UILabel StartNitro10SecAlreadyHaveCount;
	public UILabel StartNitro15SecAlreadyHaveCount;
	public UILabel StartNitro20SecAlreadyHaveCount;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Concatenating with string.Empty turns each integer count into text.
		StartNitro10SecAlreadyHaveCount.text = string.Empty + GameMenuValue.startNitro10SecNum;
		StartNitro15SecAlreadyHaveCount.text = string.Empty + GameMenuValue.startNitro15SecNum;
		StartNitro20SecAlreadyHaveCount.text = string.Empty + GameMenuValue.startNitro20SecNum;
	}
}
