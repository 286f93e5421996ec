/*
 * Peasant crew member, built the same way as the dwarf crew. It reports itself as BasicEnemy both
 * in Initialise and when raising EnemyDead. EndDeathAnim drops its stat coins one unit to the
 * left.
 */
using UnityEngine;

public class BatteringRamPeasantController : EnemyBase, InstantlyKillableEnemy
{
    const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    public override void Initialise()
    {
        // The type passed here matches the one raised in EndDeathAnim.
        base.Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.BasicEnemy);

        EnemyDying += DyingCallback;
    }

    void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bDead", true);
    }

    public void EndDeathAnim()
    {
        CreateCoin(new Vector2(transform.position.x - 1, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.BasicEnemy);
    }

    public void ForceDeath(Weapon pDummyWeapon)
    {
        DamageEnemy(WeaponTypes.InstantDeath, pDummyWeapon);
    }
}
