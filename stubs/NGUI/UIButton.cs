// Stand-in for NGUI's UIButton (the NGUI asset can't be had here): the scripts only switch it on
// and off through Behaviour.enabled.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
