public class WeaponUtils
{
    /// <summary>
    /// Preloaded projectile prefab of each weapon, indexed by WeaponTypes up to SlingShotAltExplosive.
    /// Alternate ammo without a prefab of its own uses its base weapon's.
    /// </summary>
    public static readonly Prefabs[] Prefab = new Prefabs[]{
        Prefabs.Arrow,                  // Arrow
        Prefabs.FlameArrow,             // ArrowAltFire
        Prefabs.Arrow,                  // ArrowUpgradeV2
        Prefabs.Spear,                  // Spear
        Prefabs.Crossbow,               // CrossBow
        Prefabs.Crossbow,               // CrossBowAltPoison
        Prefabs.SlingshotStoneCreator,  // SlingShot
        Prefabs.SlingshotStoneCreator,  // SlingShotAltExplosive
    };

    /// <summary>
    /// Weapons that keep firing while the fire button is held.
    /// </summary>
    public static bool IsRepeatingFireWeapon(WeaponTypes eWeapon)
    {
        return eWeapon == WeaponTypes.CrossBow || eWeapon == WeaponTypes.CrossBowAltPoison;
    }
}
