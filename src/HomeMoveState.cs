/*
 * Plays a character's walking audio while its animator state is active: on entry it matches the
 * animator's object name against three character keys, fetches the matching character component
 * and starts its walking sound, and on exit it stops that sound. Exit reuses the component cached
 * on entry rather than fetching it again, so the two must pair up.
 */
using UnityEngine;
public class HomeMoveState : StateMachineBehaviour
{
    /// <summary>
    /// Filled on entry and read on exit; stays null if entry found no component, which makes exit
    /// do nothing.
    /// </summary>
    private SteveCharacter steveCharacter;
    private MarieCharacter marieCharacter;
    private SynezaCharacter synezaCharacter;
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The name checks are exclusive, so an animator whose name matches none of the three keys
        // gets no sound.
        if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
        {
            steveCharacter = animator.GetComponent<SteveCharacter>();
            if (steveCharacter == null)
            {
                return;
            }
            steveCharacter.walkingAudio.Play();
        }
        else if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            synezaCharacter = animator.GetComponent<SynezaCharacter>();
            if (synezaCharacter == null)
            {
                return;
            }
            synezaCharacter.walkingAudio.Play();

        }
        else if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            marieCharacter = animator.GetComponent<MarieCharacter>();
            if (marieCharacter == null)
            {
                return;
            }
            marieCharacter.walkingAudio.Play();
        }
    }
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE))
        {
            if (steveCharacter == null)
            {
                return;
            }
            steveCharacter.walkingAudio.Stop();
        }
        else if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA))
        {
            if (synezaCharacter == null)
            {
                return;
            }
            synezaCharacter.walkingAudio.Stop();

        }
        else if (animator.name == KeyEnum.GetKeyValue(KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE))
        {
            if (marieCharacter == null)
            {
                return;
            }
            marieCharacter.walkingAudio.Stop();
        }
    }
}
