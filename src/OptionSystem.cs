/*
 * Option menu handlers. One button selects quality level index 0, and a sound slider sets the
 * global audio listener volume.
 */
using UnityEngine;

public class OptionSystem : MonoBehaviour
{
    #region Button Method
    public void Button_GoodQuality()
    {
        QualitySettings.SetQualityLevel(0);
    }
    #endregion

    #region Method
    public void Set_AdjustVolume(float newVolume)
    {
        AudioListener.volume = newVolume;
    }
    #endregion

    #region 슬라이더 메서드
    public void Slider_Sound(float newVolume)
    {
        Set_AdjustVolume(newVolume);
    }
    #endregion
}
