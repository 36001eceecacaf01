/*
 * Starts the tutorial step named by tutoNum when any collider enters, then deactivates itself so
 * it fires once; falseTrigger disables this.
 */
using UnityEngine;
using Mathematics;

public class PlaySceneTutoTrigger : MonoBehaviour
{
    public bool falseTrigger = false;

    public PLAYSCENE_TUTO tutoNum;

    private void OnTriggerEnter( Collider other )
    {
        if ( falseTrigger )
        {
            return;
        }

        TutorialMgrPlay.Instance.PlayTutorial( this.tutoNum );
        this.gameObject.SetActive( false );
    }
}
