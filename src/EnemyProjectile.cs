/*
 * Base for enemy projectiles that binds a SpeedController to the projectile's animator and to its
 * pause and resume events.
 */
using UnityEngine;

public class EnemyProjectile : SortableSprite
{
    protected SpeedController m_pSpeed;
    protected Animator m_pAnimator;

    public EnemyProjectile()
	{
	}

    public void AddSpeedModifier(string strModifierID, float fUpdateSpeed, Transform pSpeedModifierObject)
    {
        m_pSpeed.AddModifier(strModifierID, fUpdateSpeed, pSpeedModifierObject, true);
    }

    public void SetUpdateSpeed(SpeedController pEnemySpeed)
    {
        // The copy is bound to this animator, so m_pAnimator must already be set; the subclasses
        // assign it in Awake before calling this.
        m_pSpeed = pEnemySpeed.CopyWithAnimator(m_pAnimator);
        m_pSpeed.OnSpeedChanged += OnSpeedChanged;

        OnPause += () => { m_pSpeed.Pause(true); };
        OnResume += () => { m_pSpeed.Pause(false); };

        // Applies the current speed at once, because the copy raises no change event on its own.
        OnSpeedChanged(m_pSpeed.GetUpdateSpeed());
    }

    private void OnSpeedChanged(float fSpeed)
    {
        m_pAnimator.speed = fSpeed;
    }

    void OnDestroy()
    {
        // Stops the controller from calling back into this destroyed object.
        m_pSpeed.OnSpeedChanged -= OnSpeedChanged;
    }
}
