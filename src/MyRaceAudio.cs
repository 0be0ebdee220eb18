/*
 * Plays the countdown numbers, the start sound and looping random background music, following
 * MyRaceManager's race state. Each frame both sources fade toward zero while paused and toward the
 * menu volumes otherwise. nowCountDown holds the last number voiced, so each count plays once; -1
 * marks that the start sound has played.
 */
using UnityEngine;

public class MyRaceAudio : MonoBehaviour {
	private MyRaceManager myRM;
	public AudioClip countDown1 = null;
	public AudioClip countDown2 = null;
	public AudioClip countDown3 = null;
	public AudioClip start = null;
	public AudioClip[] backgroundMusic;
	private int nowCountDown = 0;
	public AudioSource background;
	public AudioSource countDown;
	// Use this for initialization
	void Start () {
		myRM = FindObjectOfType<MyRaceManager>();
		// Starts at 4, so any count of 3, 2 or 1 differs from it and plays.
		nowCountDown = 4;
	}
	
	// Update is called once per frame
	void Update () {
		if(GameMenuValue.isPause)
		{
			// Lerp 0.05 closes 5% of the remaining gap each frame, for example 1 to 0.95 to
			// 0.9025.
			countDown.volume = Mathf.Lerp(countDown.volume, 0, 0.05f);
			background.volume = Mathf.Lerp(background.volume, 0, 0.05f);
		}
		else
		{
			countDown.volume = Mathf.Lerp(countDown.volume, GameMenuValue.effectVolume, 0.05f);
			background.volume = Mathf.Lerp(background.volume, GameMenuValue.musicVolume, 0.05f);
		}

		if(myRM.raceState == RaceState.Started && nowCountDown != -1)
		{
			nowCountDown = -1;
			countDown.PlayOneShot(start);
			Invoke("PlayBackgroundMusic", 0.3f);
		}
		else
		{
			if(myRM.raceState == RaceState.Ready && nowCountDown != myRM.countDown && myRM.countDown!=0)
			{
				nowCountDown = myRM.countDown;
				switch(nowCountDown)
				{
				case 3:
					countDown.PlayOneShot(countDown3);
					break;
				case 2:
					countDown.PlayOneShot(countDown2);
					break;
				case 1:
					countDown.PlayOneShot(countDown1);
					break;
				}
			}
		}
	}
	void PlayBackgroundMusic()
	{
		int musicIndex = Random.Range(0, backgroundMusic.Length);
		background.clip = backgroundMusic[musicIndex];
		background.Play();
		// Picks again one second after this clip ends, so tracks chain with a random choice each
		// time, which may repeat a clip.
		Invoke("PlayBackgroundMusic", backgroundMusic[musicIndex].length + 1);
	}
}
