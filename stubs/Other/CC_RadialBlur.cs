// Stand-in for the CC_RadialBlur camera image effect (an image-effects asset that can't be had here):
// nothing is drawn; the scripts switch it on and off and set its strength.
using UnityEngine;

public class CC_RadialBlur : MonoBehaviour
{
	public float amount;
}
