/*
 * Shows a character's name and job through localization keys and slides the panel in with a
 * position tween. Progress_Reset rewinds the tween and stops it.
 */
using UnityEngine;

namespace DownHillMasters
{
    public class CharacterDescription : MonoBehaviour {

        [SerializeField] private LocalizeLabel nameLabel;
        [SerializeField] private LocalizeLabel jobLabel;
        [SerializeField] private LocalizeLabel ageLabel;
        [SerializeField] private LocalizeLabel descriptionLabel;
        [SerializeField] private TweenPosition tweenPosition;

        public void Init_CharacterDescription(int namKey, int job, string age, string description)
        {
            nameLabel.TextKey = namKey;
            jobLabel.TextKey = job;

            // Rewinding first makes the slide replay from its start on every call, even
            // mid-animation.
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
        }

        public void Progress_Reset()
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.enabled = false;
        }
    }
}
