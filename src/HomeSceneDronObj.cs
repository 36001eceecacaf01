/*
 * Plays the drone's propeller and landing-dust particle effects together, and only when both are
 * assigned.
 */
using UnityEngine;

public class HomeSceneDronObj : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem propellerEff = null;

    [SerializeField]
    private ParticleSystem landingDustEff = null;

    public void PlayPropellerEff()
    {
        if (propellerEff == null || landingDustEff == null)
        {
            return;
        }

        propellerEff.Play();
        landingDustEff.Play();
    }
}
