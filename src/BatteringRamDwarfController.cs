/*
 * Dwarf crew member. Dying sets the dead animation flag. EndDeathAnim drops coins one unit to the
 * left and raises EnemyDead as Dwarf. ForceDeath kills it through DamageEnemy.
 */
using UnityEngine;

public class BatteringRamDwarfController : EnemyBase, InstantlyKillableEnemy
{
    const float DIST_TO_BOTTOM_OF_ENEMY = 0.21f;

    public override void Initialise()
    {
        base.Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Dwarf);

        EnemyDying += DyingCallback;
    }

    void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bDead", true);
    }

    public void EndDeathAnim()
    {
        CreateCoin(new Vector2(transform.position.x - 1, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.Dwarf);
    }

    public void ForceDeath(Weapon pDummyWeapon)
    {
        // InstantDeath is the weapon type passed to DamageEnemy. The dummy weapon comes from the
        // ram controller.
        DamageEnemy(WeaponTypes.InstantDeath, pDummyWeapon);
    }
}
