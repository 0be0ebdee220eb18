/*
 * Gives every child arrow the reverse or forward material, chosen by GameMenuValue.isReverse, and
 * sets each ArrowPanelAnimation's ToLeft to the same flag.
 */
using UnityEngine;

public class ArrowManager : MonoBehaviour
{
	public Material forward;

	public Material reverse;

	private void Start()
	{
		MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
		Material material = GameMenuValue.isReverse ? reverse : forward;
		for (int i = 0; i < meshRenderers.Length; i++)
		{
			meshRenderers[i].material = material;
			// Each child that has a MeshRenderer must also have an ArrowPanelAnimation.
			meshRenderers[i].GetComponent<ArrowPanelAnimation>().ToLeft = GameMenuValue.isReverse;
		}
	}
}
