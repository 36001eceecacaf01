/*
 * When this animator state starts, tells the HomeScene to go on to the dog NPC opening the door.
 */
using UnityEngine;

public class StreetDoorOpen : StateMachineBehaviour
{
    HomeScene homScene;
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Looks up the HomeScene by object name once and caches it. If it is not found, the call
        // is skipped and the lookup is retried on the next entry.
        if (homScene == null)
        {
            GameObject go = GameObject.Find("HomeScene");
            if (go == null) return;
            homScene = go.GetComponent<HomeScene>();
        }

        homScene.Progress_PlayDogNpcOpenDoor();
    }
}
