/*
 * Throne knight enemy that can be killed outright: ForceDeath deals instant-death damage through
 * the normal damage path. Its starting animator bool is named by SetAnimatorPosition, so that call
 * has to come before Start runs. On dying it plays the death animation and detaches from its
 * parent, and EndDeathAnim pays out coins and reports it dead.
 */
using UnityEngine;

public class ThroneKnightController : EnemyBase, InstantlyKillableEnemy 
{
    private const float DIST_TO_BOTTOM_OF_ENEMY = 1.0f;
    private string m_strAnimatorPos;
    
    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.ThroneKnight);
        EnemyDying += DyingCallback;
    }

    private void Start()
    {
        // Sets whatever flag name SetAnimatorPosition stored.
        m_pAnimator.SetBool(m_strAnimatorPos, true);
    }

    public void SetAnimatorPosition(string strAnimatorPos)
    {
        m_strAnimatorPos = strAnimatorPos;
    }

    private void DyingCallback(GameObject pEnemy)
    {
        //Set the death animation
        m_pAnimator.SetBool("bDead", true);

        //Remove parent from transform
        transform.SetParent(null);
    }

    public void SetIdle(bool bIdle)
    {
        m_pAnimator.SetBool("bIdle", bIdle);
    }

    public void EndDeathAnim()
    {
        // The coin is dropped one unit left of the knight.
        CreateCoin(new Vector2(transform.position.x - 1.0f, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.ThroneKnight);
    }
    
    public void ForceDeath(Weapon pDummyWeapon)
    {
        DamageEnemy(WeaponTypes.InstantDeath, pDummyWeapon);
    }
}
