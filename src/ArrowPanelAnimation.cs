/*
 * Scrolls the shared material's texture vertically each frame while StartAnimation is on, moving
 * offset by AnimationSpeed times 0.01, downward when ToLeft and upward otherwise.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour {
	
	public bool StartAnimation = false;
	public float AnimationSpeed = 1f;
	public bool ToLeft = false;
	public float offset = 0;
	
	// Update is called once per frame
	void Update () {
		if(StartAnimation)
		{
			if(ToLeft)
				offset = offset - AnimationSpeed*0.01f;
			else
				offset = offset + AnimationSpeed*0.01f;
			
			renderer.sharedMaterial.mainTextureOffset = new Vector2 (renderer.sharedMaterial.mainTextureOffset.x, offset);
			
			// Resets offset once it reaches plus or minus 10.
			if(offset >= 10f || offset <= -10f)
			{
				offset = 0;
			}
		}

	}
}
