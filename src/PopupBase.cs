/*
 * Base class for popups that gives every Unity message and controller key handler an empty virtual
 * body, so a derived popup overrides only the keys and events it uses. It holds mObjBlack and the
 * owning scene, mParentScene, which subclasses use to lock the screen.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour, PSKeyBase
{
    public GameObject mObjBlack;
    public BaseScene mParentScene;

    #region UnityFunctions
    public virtual void OnEnable() { }
    public virtual void OnDisable() { }

    public virtual void Awake() { }
    public virtual void Start() { }

    public virtual void Update() { }

    #endregion

    #region Interface
    public virtual void Progress_EventStart(PSKEY_LIST eKey) { }
    public virtual void PS4UDRL(PSKEY_LIST eKey) { }
    public virtual void PS4R1() { }
    public virtual void PS4L1() { }
    public virtual void PS4R2() { }
    public virtual void PS4L2() { }
    public virtual void PS4O() { }
    public virtual void PS4X() { }
    public virtual void PS4Square() { }
    public virtual void PS4Triangle() { }
    #endregion
}
