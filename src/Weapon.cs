using UnityEngine;

/// <summary>
/// Base of the player's projectiles. Enemies find it on the parent of the collider that hit them,
/// read its statistics and tell it when it has hit.
/// </summary>
public abstract class Weapon : SortableSprite
{
    public abstract void Fire(Transform pPlayer, Vector2 pOffset);

    public abstract bool CanDamage();

    public abstract void HitTarget();

    public abstract float GetStatistic(WeaponStats eStatType);

    public abstract Vector2 GetOffsetFromPlayer();

    protected abstract void SetNightModeIfNeeded();
}
