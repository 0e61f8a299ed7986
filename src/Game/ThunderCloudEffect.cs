/*
 * Every frame, copies the thunder state into the animator's IsActive flag, and while enabled fires
 * the particle systems each time thunder damage is dealt.
 */
using UnityEngine;

namespace Game
{
public class ThunderCloudEffect : MonoBehaviour
{
    public Animator animator;
    public ParticleSystemActivator particleSystemActivator;


    void OnEnable()
    {
        Attacks.onThunderDamageDealt += OnThunderDamageDealt;
    }

    void OnDisable()
    {
        Attacks.onThunderDamageDealt -= OnThunderDamageDealt;
    }

    void Update()
    {
        animator.SetBool("IsActive", LocalPlayer.data.attacks.IsThunderOn);
    }

    void OnThunderDamageDealt(double damage)
    {
        particleSystemActivator.ActivateSystems();
    }
}
}
