// Stand-in for the Unity engine's rendering, camera, sound and animation components: the engine
// can't be had here. Nothing is rendered; art is a blank placeholder; every sound played prints
// `sound: <clip name>`.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureOffset { get; set; }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.white; }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled = true;
		public Material sharedMaterial { get { return shared; } set { shared = value; } }
		public Material material { get { return shared; } set { shared = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (!go.destroyed && go.tag == "MainCamera" && Engine.InScene(go) && go.activeInHierarchy && go.GetComponent<Camera>()) return go.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>The UI sits at screen pixels, so a screen point is its own world point.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public void Play() { if (clip != null) Engine.Print("sound: " + clip.name); }
		public void PlayOneShot(AudioClip oneShot) { if (oneShot != null) Engine.Print("sound: " + oneShot.name); }
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public string playing;
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
	}
}
