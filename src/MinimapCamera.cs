using UnityEngine;

/// <summary>
/// The camera of one rider's minimap: it looks straight down on its rider from above and turns with
/// the rider's heading.
/// </summary>
public class MinimapCamera : MonoBehaviour
{
    [Header("라이더 위 높이")]
    [SerializeField] private float height = 100f;

    private Transform target;

    public void SetTarget(Transform target)
    {
        this.target = target;

        Follow();
    }

    void LateUpdate()
    {
        Follow();
    }

    private void Follow()
    {
        if (target == null)
        {
            return;
        }

        transform.position = target.position + Vector3.up * height;
        transform.rotation = Quaternion.Euler(90f, target.eulerAngles.y, 0f);
    }
}
