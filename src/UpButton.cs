/*
 * Raises a stored integer setting by one per click, capped at maxValue, then reloads settings and
 * reapplies both volumes, while keeping this button's click sound at the broadcast effect volume.
 */
using UnityEngine;

public class UpButton : MonoBehaviour
{
    public string controlKey;

    public int minValue;
    public int maxValue;

    private int controlValue;

    void OnEnable()
    {
        ChangeButtonVolume(GameMenuValue.effectVolume);
        VolumeController.doEffectVolume += ChangeButtonVolume;
    }

    void OnDisable()
    {
        VolumeController.doEffectVolume -= ChangeButtonVolume;
    }

    public void ChangeButtonVolume(float volume)
    {
        gameObject.GetComponent<UIPlaySound>().volume = volume;
    }

	public void OnClick()
    {
        // An unset key reads as maxValue, so clicking before the key is saved changes nothing.
        controlValue = PlayerPrefs.GetInt(controlKey,maxValue);
        if(controlValue >= maxValue)
            return;
        PlayerPrefs.SetInt(controlKey, controlValue+1);
        GameMenuValue.ReadSettingInfo();
        VolumeController.sharedInstance().DoEffectVolume(GameMenuValue.effectVolume);
        VolumeController.sharedInstance().DoMusicVolume(GameMenuValue.musicVolume);
    }
}
