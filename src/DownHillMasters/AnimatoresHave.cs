/*
 * Groups a named set of Animators so one call drives them together: Play starts the same state on
 * each, and Progress_ForceReturn plays "return" only on those whose base-layer state lacks the
 * NoneSelect tag.
 */
using System;
using UnityEngine;

namespace DownHillMasters
{
    [Serializable]
    public class AnimatoresHave
    {
        public string name;
        public Animator[] selectAnimators;

        public void Play(string clipName)
        {
            for ( int i = 0; i < selectAnimators.Length; i++ )
            {
                selectAnimators[i].Play( clipName );
            }
        }

        public void Progress_ForceReturn()
        {
            for ( int i = 0; i < selectAnimators.Length; i++ )
            {
                if( selectAnimators[i].GetCurrentAnimatorStateInfo(0).IsTag("NoneSelect") == false )
                {
                    selectAnimators[i].Play( "return" );
                }
            }
        }
    }
}
