using UnityEngine;

/// <summary>
/// A rider's icon in the world, seen by the minimap cameras: it stays over its rider (DownHillRider
/// gives the player's a red sprite, the AI riders' a white one).
/// </summary>
public class WorldFollow : MonoBehaviour
{
    [Header("라이더 위 높이")]
    [SerializeField] private float height = 10f;

    private Transform target;

    /// <summary>
    /// Follows the rider; every player's icon looks alike for now (DownHillRider), so the number
    /// changes nothing.
    /// </summary>
    public void SetTarget(Transform target, PlayerNum num)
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
        // 아이콘은 위에서 보이도록 눕히고, 라이더가 향하는 쪽을 가리킴
        transform.rotation = Quaternion.Euler(90f, target.eulerAngles.y, 0f);
    }
}
