using UnityEngine;
using System;

/// <summary>
/// King projectile base class
/// </summary>
public class KingProjectile : SortableSprite
{
    protected AllEnemyData.EnemyStatistics m_pStatistics;       // Reference to enemy statistics
    protected Animator m_pAnimator;                             // Reference to this weapons animator
    private float m_fAnimSpeed;                                 // Used to store animator speed during paused
    
    //Called when projectile hits castle
    public Action<int, string, Vector2> HitCastle = delegate { };

    /// <summary>
    /// The animator is stored before the base initialise, and a PausableAnimator is attached so the
    /// animation pauses with the game.
    /// </summary>
    protected void Initialise(Animator pAnim, float fDistToBottom)
    {
        m_pAnimator = pAnim;
        base.Initialise(fDistToBottom);
        new PausableAnimator(this, pAnim);
    }

    /// <summary>
    /// Sets the stats for this weapon projectile
    /// </summary>
    /// <param name="pStatistics"></param>
    public void SetData(AllEnemyData.EnemyStatistics pStatistics)
    {
        // This must be called before any hit, because damage is looked up in these stats.
        m_pStatistics = pStatistics;
    }
}
