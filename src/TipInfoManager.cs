/*
 * Only holds an inspector-set array of tip strings, with no behavior of its own.
 */
using UnityEngine;

public class TipInfoManager : MonoBehaviour {
	public string[] tipInfos;
}
