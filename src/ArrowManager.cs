using UnityEngine;

public class ArrowManager : MonoBehaviour
{
	public Material forward;

	public Material reverse;

	private void Start()
	{
		MeshRenderer[] componentsInChildren = GetComponentsInChildren<MeshRenderer>();
		// The direction is read once at Start, so later changes to isReverse are not applied.
		Material material = ((!GameMenuValue.isReverse) ? forward : reverse);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].material = material;
			// Every child MeshRenderer needs an ArrowPanelAnimation, or this line throws.
			componentsInChildren[i].GetComponent<ArrowPanelAnimation>().ToLeft = GameMenuValue.isReverse;
		}
	}
}
