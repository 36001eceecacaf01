/*
 * On Awake, resets the object's local position, rotation and scale to identity relative to its
 * parent.
 */
using UnityEngine;

public class InitTransform : MonoBehaviour
{
    private void Awake()
    {
        Init_Transform();
    }

    private void Init_Transform()
    {
        transform.localPosition = Vector3.zero;
        transform.localEulerAngles = Vector3.zero;
        transform.localScale = Vector3.one;
    }
}
