/*
 * At start, gives every child MeshRenderer the reverse or forward material, depending on
 * GameMenuValue.isReverse.
 */
using UnityEngine;

public class ShiftArrowManager : MonoBehaviour {
	public Material forward;
	public Material reverse;
	// Use this for initialization
	void Start () {
		MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
		Material material = GameMenuValue.isReverse? reverse : forward;
		for(int i = 0; i < meshRenderers.Length; i++)
		{
			meshRenderers[i].material = material;
		}
	
	}
}
