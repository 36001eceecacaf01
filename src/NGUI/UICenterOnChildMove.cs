using System.Collections;
using UnityEngine;

/// <summary>
/// The game's own addition to NGUI's centring: centre the scroll view on a position rather than a
/// child, and hear when the move is over.
/// </summary>
public partial class UICenterOnChild
{
    public void Progress_ItemLeftCenter(Vector3 worldPosition, EventDelegate.Callback onFinished)
    {
        MoveToCenter(worldPosition);
        StartCoroutine(Progress_MoveFinish(onFinished));
    }

    // 이동이 끝난 다음 프레임에 알린다
    IEnumerator Progress_MoveFinish(EventDelegate.Callback onFinished)
    {
        yield return null;
        if (onFinished != null) onFinished();
    }
}
