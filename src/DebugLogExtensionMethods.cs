/*
 * Adds Log, LogWarning and LogError extension calls to any Unity Object; each formats its
 * arguments with string.Format and passes only the resulting text to Debug.
 */
using UnityEngine;

public static class DebugLogExtensionMethods {
	
	public static void Log(this Object obj, string format, params object[] args) {
		Debug.Log(string.Format(format, args));
	}
	
	public static void LogWarning(this Object obj, string format, params object[] args) {
		Debug.LogWarning(string.Format(format, args));
	}
	
	public static void LogError(this Object obj, string format, params object[] args) {
		Debug.LogError(string.Format(format, args));
	}
}
