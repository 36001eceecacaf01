/*
 * Caches the UIAnchor component in Awake. RequireComponent makes sure the object carries one.
 */
using UnityEngine;
using UnityEngine.iOS;

[RequireComponent(typeof(UIAnchor))]
public class SafeAreaCheck : UnityEngine.MonoBehaviour
{
    private UIAnchor uIAnchor = null;
    public Vector2 margine = Vector2.zero;

    private void Awake()
    {
        uIAnchor = GetComponent<UIAnchor>();
    }
}
