/*
 * Runs the loading screen: it shows a tip, loads the scene named in LoadLevel asynchronously and
 * shows progress as a percentage. For loads that did not come from level select, it holds the new
 * scene back until the start sound has finished, and StartLoad then lets it activate.
 */
using System;
using UnityEngine;
using System.Collections;

public class LoadController : MonoBehaviour
{
	public GameObject CountLabel, TargetLabel, TipLabel, TipInfos;
	public string SceneName;
	private AsyncOperation async;
	private int progress;
	public AudioClip startGameAudio;
	
	void Start ()
	{
		Application.targetFrameRate = 60;

		CountLabel.GetComponent<UILabel> ().text = "0%";
		// Level-select loads hide the target label and play no start sound; help-scene loads hide
		// the label but still play the sound.
		if (LoadLevel.isSelectLevel) {
			TargetLabel.SetActive (false);
		} else if (GameMenuValue.isHelpScene) {
			TargetLabel.SetActive (false);
			GetComponent<AudioSource> ().volume = GameMenuValue.effectVolume;
			GetComponent<AudioSource> ().PlayOneShot (startGameAudio);
		} else {
			TargetLabel.SetActive (true);
			GetComponent<AudioSource> ().volume = GameMenuValue.effectVolume;
			GetComponent<AudioSource> ().PlayOneShot (startGameAudio);
		}

		if (GameMenuValue.isHelpScene) {
			TipLabel.GetComponent<UILabel> ().text = "欢迎来到终极摩托赛事!";
		} else {
			TipLabel.GetComponent<UILabel> ().text = TipInfos.GetComponent<TipInfoManager> ().tipInfos [UnityEngine.Random.Range (0, TipInfos.GetComponent<TipInfoManager> ().tipInfos.Length)];
		}

		SceneName = LoadLevel.name;
		StartCoroutine (loadScene ());

		if (!LoadLevel.isSelectLevel) {
			// The delay equals the clip length, so activation waits for the whole start sound.
			Invoke ("StartLoad", startGameAudio.length);
		}
	}

	void StartLoad ()
	{
		if (async != null) {
			async.allowSceneActivation = true;
		}
	}

	IEnumerator loadScene ()
	{
		async = Application.LoadLevelAsync (SceneName);
		yield	return async;
	}
	
	void Update ()
	{
		if (async != null) {
			// Activation is held on the first frame, while progress is still 0; once progress is
			// non-zero this no longer overrides StartLoad. While activation is held, Unity reports
			// progress only up to 0.9, so the label stops at 90%.
			if (progress == 0 && !LoadLevel.isSelectLevel) {	
				async.allowSceneActivation = false;
			}
			progress = (int)(async.progress * 100);
			CountLabel.GetComponent<UILabel> ().text = progress + "%";
		}
	}
}
