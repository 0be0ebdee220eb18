/*
 * Shows two splash logos while the menu scene preloads. A black overlay fades in over the first
 * logo, the logo is swapped at full black, and the overlay fades back out. 0.7 seconds later the
 * held scene is allowed to activate.
 */
using UnityEngine;
using System.Collections;

public class LogoController : MonoBehaviour
{
	public Texture logo_sp, logo_cp, black;
	private Texture nowLogo;
	private AsyncOperation async;
	private int progress = 0;
	private bool isShowCP = false;
	private float fade;
	private Color color;
	
	
	void Start ()
	{
		nowLogo = logo_sp;
		color = Color.black;
		color.a = 0;
		Application.targetFrameRate = 60;

		progress = 0;
		StartCoroutine (loadScene ());
		// Starts after 1 second; each tick adds 0.03 alpha, so about 34 ticks reach full black.
		InvokeRepeating ("FadeOut", 1, 0.01f);		
	}

	void FadeOut ()
	{
		color.a += 0.03f;
		if (color.a >= 1) {
			ChangeLogo ();
			CancelInvoke ("FadeOut");
			InvokeRepeating ("FadeIn", 0, 0.01f);
		}
	}

	void FadeIn ()
	{
		color.a -= 0.03f;
		if (color.a <= 0) {
			CancelInvoke ("FadeIn");
			Invoke ("StartLoad", 0.7f);
		}
	}

	void StartLoad ()
	{
		if (async != null) {
			async.allowSceneActivation = true;
		}
	}

	void ChangeLogo ()
	{
		nowLogo = logo_cp;
		isShowCP = true;
	}

	IEnumerator loadScene ()
	{
		async = Application.LoadLevelAsync ("MenuScene");
		yield	return async;
	}
	
	void Update ()
	{
		if (async != null) {
			// Holds activation from the first frame so that the scene waits for StartLoad.
			if (progress == 0) {	
				async.allowSceneActivation = false;
			}
			progress = (int)(async.progress * 100);
		}
	}
	
	void OnGUI ()
	{
		if (!isShowCP) {
			// The first logo is cropped to fill the screen, while the second is fitted whole.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), nowLogo, ScaleMode.ScaleAndCrop);
		} else {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), nowLogo, ScaleMode.ScaleToFit);
		}
		GUI.color = color;
		// The overlay rectangle reaches 10 pixels past the top and left edges.
		GUI.DrawTexture (new Rect (-10, -10, Screen.width + 10, Screen.height + 10), black);
	}
}
