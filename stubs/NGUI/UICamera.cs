// Stand-in for NGUI's UICamera (the NGUI asset can't be had here): holds the mask of layers whose
// objects take clicks and presses; the host's pointer reads it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public LayerMask eventReceiverMask;
}
