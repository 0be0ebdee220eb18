/*
 * Hands a target scene name to the loading scene, then opens that scene.
 */
using UnityEngine;

public class LoadLevel
{
	public static string name = null;
	public static bool isSelectLevel = false;
	
	public static void Load (string name)
	{
		LoadLevel.name = name;
		Application.LoadLevel ("LoadScene");
	}
}
