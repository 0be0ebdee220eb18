/*
 * Empty MonoBehaviour with no fields or methods, used only as a component.
 */
using UnityEngine;

public class T4MPartSC : MonoBehaviour {

}
