// The host's typed commands: wait, click, press, release, touch, up, swipe, tap, tilt, key, show,
// prefs. NGUI clicks reach only objects on a layer in the UI camera's event mask, and the pointer
// goes to the object (UI objects sit at screen pixels; one slid off the screen can't be reached).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// The last touch's start and current point. touch, swipe, tap and press set them, and up
	/// reuses them, so up after press NAME lifts at that object. Both are zero until one of those
	/// commands runs.
	/// </summary>
	static Vector2 touchStart, touchAt;

	public static void Run(string line, TextWriter output)
	{
		// Only spaces separate words, and runs of them collapse, so a name can't hold a space and
		// extra words are ignored. A blank line yields no words and returns without output.
		string[] p = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		switch (p[0])
		{
		case "wait":
			// Without a number it waits 1.
			Engine.Run(p.Length > 1 ? Number(p[1]) : 1);
			break;
		case "click":
		case "press":
		case "release":
			if (p.Length < 2) { output.WriteLine("usage: " + p[0] + " NAME"); return; }
			Ui(p[0], p[1], output);
			break;
		case "touch":
			if (p.Length < 3) { output.WriteLine("usage: touch X Y"); return; }
			touchStart = touchAt = new Vector2(Number(p[1]), Number(p[2]));
			Input.mousePosition = touchAt;
			EasyTouch.RaiseTouchStart(new Gesture { position = touchAt, startPosition = touchStart });
			Engine.Frame();
			break;
		case "up":
			EasyTouch.RaiseTouchUp(new Gesture { position = touchAt, startPosition = touchStart });
			Engine.Frame();
			break;
		case "swipe":
			if (p.Length < 3) { output.WriteLine("usage: swipe X1 X2"); return; }
			// Both points sit at half the screen height, in integer division (a height of 481
			// gives 240). Start and up are raised within one frame with nothing between them.
			touchStart = new Vector2(Number(p[1]), Screen.height / 2);
			touchAt = new Vector2(Number(p[2]), Screen.height / 2);
			EasyTouch.RaiseTouchStart(new Gesture { position = touchStart, startPosition = touchStart });
			EasyTouch.RaiseTouchUp(new Gesture { position = touchAt, startPosition = touchStart });
			Engine.Frame();
			break;
		case "tap":
			// With no name, picked is null and the message ends with an empty name.
			GameObject picked = p.Length > 1 ? Active(p[1]) : null;
			if (picked == null) { output.WriteLine("no active object " + (p.Length > 1 ? p[1] : "")); return; }
			// The object's position loses its z when it becomes a Vector2.
			touchStart = touchAt = picked.transform.position;
			EasyTouch.RaiseTouchStart(new Gesture { position = touchAt, startPosition = touchStart, pickObject = picked });
			EasyTouch.RaiseTouchUp(new Gesture { position = touchAt, startPosition = touchStart, pickObject = picked });
			Engine.Frame();
			break;
		case "tilt":
			// Only x is set, and tilt with no number puts it back to 0. No frame runs for this
			// command.
			Input.acceleration = new Vector3(p.Length > 1 ? Number(p[1]) : 0, 0, 0);
			break;
		case "key":
			// The key name is matched ignoring case, so escape works as Escape.
			if (p.Length < 2 || !Enum.TryParse(p[1], true, out KeyCode key)) { output.WriteLine("usage: key Escape"); return; }
			Engine.PressKey(key);
			Engine.Frame();
			break;
		case "show":
			Show.Print(p.Length > 1 ? p[1] : null, output);
			break;
		case "prefs":
			foreach (string l in PlayerPrefs.Lines()) output.WriteLine(l);
			break;
		default:
			output.WriteLine("commands: wait [s], click NAME, press NAME, release NAME, touch X Y, up, swipe X1 X2, tap NAME, tilt X, key NAME, show [NAME], prefs, quit");
			break;
		}
	}

	/// <summary>
	/// Invariant culture, so 0.5 always parses with a dot. Text that is not a number throws out of
	/// Run.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The active object of that name in the current scene.</summary>
	public static GameObject Active(string name)
	{
		// The first active object with exactly that name wins. Inactive ones of the same name are
		// passed over.
		foreach (GameObject go in Engine.SceneObjects)
			if (go.name == name && go.activeInHierarchy) return go;
		return null;
	}

	static void Ui(string action, string name, TextWriter output)
	{
		GameObject go = Active(name);
		if (go == null) { output.WriteLine("no active object " + name); return; }
		UICamera ui = UnityEngine.Object.FindObjectOfType<UICamera>();
		// The object's layer bit must be in the mask: an object on layer 5 needs bit 1 << 5 = 32.
		if (ui != null && (ui.eventReceiverMask.value & (1 << go.layer)) == 0) { output.WriteLine(name + " takes no input now"); return; }
		if (Show.OffScreen(go)) { output.WriteLine(name + " is off the screen"); return; }
		Input.mousePosition = go.transform.position;
		// A press is a finger held there: `up` lifts it.
		if (action == "press") touchStart = touchAt = go.transform.position;
		// click sends OnClick with no argument; press and release send OnPress with true and
		// false.
		if (action == "click") go.SendMessage("OnClick");
		else go.SendMessage("OnPress", action == "press");
		Engine.Frame();
	}
}
