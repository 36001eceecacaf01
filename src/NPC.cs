using System.Collections;
using UnityEngine;

/// <summary>
/// A spectator beside the course. NPCCheerPoint starts its cheer when a rider passes; each NPC
/// waits a moment of its own first, so a crowd does not cheer in step.
/// </summary>
public class NPC : MonoBehaviour
{
    [Header("응원 애니메이션 (NpcAnim 의 클립 이름)")]
    [SerializeField] private string cheerAnimation;

    [Header("응원 시작 최대 지연")]
    [SerializeField] private float maxCheerDelay = 0.5f;

    private Animator anim;

    void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public IEnumerator DelayCheerAnimation()
    {
        yield return new WaitForSeconds(Random.Range(0f, maxCheerDelay));

        if (anim != null && !string.IsNullOrEmpty(cheerAnimation))
        {
            anim.Play(cheerAnimation);
        }
    }
}
