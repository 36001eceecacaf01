/*
 * Awake stores the most recently awakened instance statically, giving access to its Animator.
 */
using UnityEngine;

public class SynezaHome : MonoBehaviour {

    public static SynezaHome Instance;

    public Animator basketBallStand;
    
    private void Awake() {
        Instance = this;
    }
}
