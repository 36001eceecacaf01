using UnityEngine;

/// <summary>
/// The game's static events: a character's or a home object's animation started or ended, and the
/// language changed. Each Notify call raises its event for whoever listens.
/// </summary>
public static class DelegateEvent
{
    public delegate void AnimationEvent(GameObject obj, KEY_ANIM_LIST eAnim);
    public delegate void LocalizationEvent(ELANGUAGE language);

    public static event AnimationEvent e_NotifyPlayCharacterAnimation;
    public static event AnimationEvent e_NotifyPlayCharacterAnimationEnd;
    public static event AnimationEvent e_NotifyPlayHomeObjectAnimation;
    public static event LocalizationEvent e_NotifyInfoLocalization;

    public static void NotifyPlayCharacterAnimation(GameObject obj, KEY_ANIM_LIST eAnim)
    {
        if (e_NotifyPlayCharacterAnimation != null) e_NotifyPlayCharacterAnimation(obj, eAnim);
    }

    public static void NotifyPlayCharacterAnimationEnd(GameObject obj, KEY_ANIM_LIST eAnim)
    {
        if (e_NotifyPlayCharacterAnimationEnd != null) e_NotifyPlayCharacterAnimationEnd(obj, eAnim);
    }

    public static void NotifyPlayHomeObjectAnimation(GameObject obj, KEY_ANIM_LIST eAnim)
    {
        if (e_NotifyPlayHomeObjectAnimation != null) e_NotifyPlayHomeObjectAnimation(obj, eAnim);
    }

    public static void Refresh_LocalText(ELANGUAGE language)
    {
        if (e_NotifyInfoLocalization != null) e_NotifyInfoLocalization(language);
    }
}
