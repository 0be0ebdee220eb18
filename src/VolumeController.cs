/// <summary>
/// Keeps one lazily created instance whose DoEffectVolume and DoMusicVolume pass a volume to the
/// static events; button scripts subscribe in OnEnable and unsubscribe in OnDisable.
/// </summary>
public class VolumeController
{
	public delegate void UpDownEffectVolume(float volume);

	public delegate void UpDownMusicVolume(float volume);

	private static VolumeController controller;

	public static event UpDownEffectVolume doEffectVolume;

	public static event UpDownMusicVolume doMusicVolume;

	public static VolumeController sharedInstance()
	{
		if (controller == null)
		{
			controller = new VolumeController();
		}
		return controller;
	}

	public void DoEffectVolume(float volume)
	{
		// The event is null while nobody is subscribed, so it is raised only when it has handlers.
		if (doEffectVolume != null)
		{
			doEffectVolume(volume);
		}
	}

	public void DoMusicVolume(float volume)
	{
		if (doMusicVolume != null)
		{
			doMusicVolume(volume);
		}
	}
}
