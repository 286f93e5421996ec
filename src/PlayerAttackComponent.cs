/*
 * Connects the platform's attack input to the player animation: the input's Shoot and ShootRepeat
 * call the animation controller directly.
 */
using UnityEngine;

public class PlayerAttackComponent : PlayerControlComponentBase
{
    private PlayerAnimationController m_pPlayerAnimation;

    private AttackInput m_pInputType = null;

    public PlayerAttackComponent(PlayerAnimationController pPlayerAnimation)
    {
        m_pPlayerAnimation = pPlayerAnimation;

        m_pInputType = AttackInputResourceLocator.GetInput();

        // Assignment replaces the no-op defaults; wrappers such as PSVitaAttackInput still reach
        // these through their forwarding lambdas.
        m_pInputType.Shoot = m_pPlayerAnimation.Shoot;
        m_pInputType.ShootRepeat = m_pPlayerAnimation.ShootRepeat;
    }

    public override void Update()
    {
        // The input is polled once per component Update, using Unity's frame delta.
        m_pInputType.Update(Time.deltaTime);
    }
}
