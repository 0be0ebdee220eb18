/*
 * Every frame, reads the stored value for controlKey and shows that many leading items of
 * forwardGroup. A missing key shows all of them; for example, 3 of 5 shows items 0 to 2.
 */
using UnityEngine;

public class ControllerBar : MonoBehaviour {
	public GameObject[] forwardGroup;

	public string controlKey;

	private int controlValue;

	// Update is called once per frame
	void Update () {
		controlValue = PlayerPrefs.GetInt (controlKey, forwardGroup.Length);
		for(int index = 0; index < forwardGroup.Length; index ++) {
			if (index < controlValue) {
				forwardGroup[index].SetActive(true);
			} else {
				forwardGroup[index].SetActive(false);
			}
		}
	}
}
