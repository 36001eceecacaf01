/*
 * Holds references to a badge sprite and a power label.
 */
using UnityEngine;

public class UISkilBadge : MonoBehaviour
{
    [SerializeField]
    UISprite badge;

    [SerializeField]
    UILabel power;
}
