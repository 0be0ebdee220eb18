// The host's `show`: the active objects as a tree, with label text, sprite, slider value, UI slid
// off the screen and the textures OnGUI drew in the last frame.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Show
{
	public static void Print(string name, TextWriter output)
	{
		List<string> drawn = Engine.Drawn;
		if (name == null && drawn.Count > 0) output.WriteLine("drawn: " + string.Join(", ", drawn));
		foreach (GameObject go in Engine.SceneObjects)
		{
			if (!go.activeInHierarchy) continue;
			if (name == null ? go.transform.parent == null : go.name == name)
			{
				Tree(go, 0, output);
				if (name != null) return;
			}
		}
	}

	static void Tree(GameObject go, int depth, TextWriter output)
	{
		if (!go.activeSelf) return;
		output.WriteLine(new string(' ', depth * 2) + go.name + Describe(go));
		foreach (Transform child in go.transform) Tree(child.gameObject, depth + 1, output);
	}

	public static string Describe(GameObject go)
	{
		string s = "";
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) s += " \"" + label.text + "\"" + (label.color != Color.white ? " " + label.color : "");
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null) s += " [" + sprite.spriteName + (sprite.color != Color.white ? " " + sprite.color : "") + "]";
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null) s += " " + slider.value.ToString("0.00", CultureInfo.InvariantCulture);
		Transform parent = go.transform.parent;
		if (OffScreen(go) && (parent == null || !OffScreen(parent.gameObject))) s += " (off-screen)";
		return s;
	}

	/// <summary>UI sits at screen pixels: a panel slid aside (hidden) is off the screen.</summary>
	public static bool OffScreen(GameObject go)
	{
		Vector3 p = go.transform.position;
		return (go.layer == Ui.NGUILayer || go.layer == Ui.DialogLayer) && (p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height);
	}
}
