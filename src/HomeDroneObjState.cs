/*
 * On state entry, fetches the drone component beside the animator and starts its propeller effect;
 * without that component it does nothing.
 */
using UnityEngine;
public class HomeDroneObjState : StateMachineBehaviour
{
    private HomeSceneDronObj homeDronObj;
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        homeDronObj = animator.GetComponent<HomeSceneDronObj>();
        if (homeDronObj == null)
        {
            return;
        }
        homeDronObj.PlayPropellerEff();
    }
}
