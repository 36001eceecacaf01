/*
 * Blocks physics-raycast pointer input behind a text-keyed prompt; the button hides the prompt,
 * activates every arrow in activeArrows and turns the raycaster back on.
 */
using UnityEngine;


namespace Tutorial
{
    public class TutoCharacterSelect00 : MonoBehaviour
    {
        [ SerializeField ]
        UILabel mrLeeSpeech = null;

        [ SerializeField ]
        GameObject[ ] activeArrows = null;

        [ SerializeField ]
        UnityEngine.EventSystems.PhysicsRaycaster physicsRaycaster = null;

        private void Start()
        {
            // With the raycaster off, the event system sends no pointer events to collider-based
            // objects.
            physicsRaycaster.enabled = false;
            mrLeeSpeech.TextKey = 60002374;
        }

        public void Button_NextTutorial()
        {
            this.gameObject.SetActive( false );

            for ( int i = 0; i < activeArrows.Length; i++ )
            {
                activeArrows[ i ].SetActive( true );
            }

            physicsRaycaster.enabled = true;
        }
    }
}
