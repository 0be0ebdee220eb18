// Stand-in for the BlurEffect camera image effect (a Unity Pro asset that can't be had here):
// nothing is drawn; the scripts only switch it on and off.
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
}
