/*
 * Judges the skill practice whenever a collider enters this trigger, which Update pins to
 * fixedPosition every frame.
 */
using UnityEngine;

public class PlaySceneTutoTriggerSkill : MonoBehaviour
{
    int skillFailCount = 0;
    [SerializeField]
    public PlaySceneTuto21Booster trigger;
    public Vector3 fixedPosition;

    private void Update()
    {
        this.gameObject.transform.position = fixedPosition;
    }

    private void OnTriggerEnter( Collider other )
    {
        // Only RiderGoalInCollider entries count as failures, but any failed entry resets the
        // rider; once the count reaches 3, the next entry hides the practice step.
        if ( skillFailCount > 2 )
        {
            trigger.gameObject.SetActive( false );
            return;
        }

        if ( trigger.Check_SkillSucess() == false )
        {
            if ( other.tag == "RiderGoalInCollider" )
            {
                skillFailCount++;
            }
            trigger.Refresh_Rider();
        }
        else if ( trigger.Check_SkillSucess() == true )
        {
            trigger.gameObject.SetActive( false );
        }
    }
}
