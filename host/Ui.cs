// Helpers the scene builders share: plain objects, UI widgets and blank placeholder art. An object
// is named after the script it carries, with a number where several carry the same script.
using UnityEngine;

public static class Ui
{
	public const int NGUILayer = 8, DialogLayer = 9, MotorResetTempLayer = 10;

	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>An object named after its script (number 0: no number), with the click sound and UIButton a button has.</summary>
	public static T Button<T>(GameObject parent, float x = 0, float y = 0, int number = 0) where T : Component, new()
	{
		GameObject go = Obj(typeof(T).Name + (number > 0 ? number.ToString() : ""), parent, x, y);
		go.AddComponent<UIPlaySound>().clip = Clip("click");
		go.AddComponent<UIButton>();
		return go.AddComponent<T>();
	}

	/// <summary>An object named after its script, no button parts.</summary>
	public static T Script<T>(GameObject parent, float x = 0, float y = 0, int number = 0) where T : Component, new()
	{
		return Obj(typeof(T).Name + (number > 0 ? number.ToString() : ""), parent, x, y).AddComponent<T>();
	}

	public static GameObject Label(string name, GameObject parent, string text = "", float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<UILabel>().text = text;
		return go;
	}

	public static GameObject Sprite(string name, GameObject parent, string spriteName = "", float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<UISprite>().spriteName = spriteName;
		return go;
	}

	public static GameObject Slider(string name, GameObject parent, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<UISlider>();
		return go;
	}

	/// <summary>A blank sound of that name and length.</summary>
	public static AudioClip Clip(string name, float length = 0.3f) { return new AudioClip { name = name, length = length }; }

	/// <summary>Blank placeholder art.</summary>
	public static Texture Texture(string name) { return new Texture { name = name }; }

	public static Material Material(string name) { return new Material { name = name }; }

	public static LayerMask Mask(int layer) { return 1 << layer; }
}
