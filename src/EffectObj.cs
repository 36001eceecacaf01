/*
 * Removes its own effect object from the scene, either at once or after a delay in whole seconds
 * that a coroutine waits out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectObj : MonoBehaviour {

    // 해당 Effect가 없어지기까지 걸리는 시간
    private int deadTime = 0;

    // Effect 오브젝트 지정 시간만큼 재생 후 지워줌.
    public void SetDeadTime(int iDeadTime)
    {
        this.deadTime = iDeadTime;
        // The coroutine runs on this component, so it stops if the object is disabled or destroyed
        // first.
        StartCoroutine(DeadEffectObj(this.deadTime));
    }

    IEnumerator DeadEffectObj(int time)
    {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }

    public void DeadEffectObj()
    {
        Destroy(gameObject);
    }

    public void DeadSelf()
    {
        if (this.gameObject != null)
            Destroy(this.gameObject);
    }
    public void DeadSelf(ref EffectObj source)
    {
        // Clears the caller's reference before queuing destruction, so the caller is left without
        // a handle to the dying effect.
        source = null;
        if (this.gameObject != null)
            Destroy(this.gameObject);
    }


}
