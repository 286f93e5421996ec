/*
 * Weapon whose overrides do nothing: it has zero statistics and zero offset, it fires and hits
 * without effect, and CanDamage is always true.
 */
using UnityEngine;

public class DummyWeapon : Weapon {
    public override float GetStatistic(WeaponStats eStatType)
    {
        return 0f;
    }

    public override void Fire(Transform pPlayer, Vector2 pOffset)
    {
        
    }

    public override bool CanDamage()
    {
        return true;
    }

    public override void HitTarget()
    {
       
    }

    public override Vector2 GetOffsetFromPlayer()
    {
        return Vector2.zero;
    }

    protected override void SetNightModeIfNeeded()
    {
        
    }

}
