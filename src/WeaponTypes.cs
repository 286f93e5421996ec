/// <summary>
/// Eight weapon kinds, followed by Player, Any and InstantDeath at 8 to 10.
/// </summary>
public enum WeaponTypes
{
    Arrow,
    ArrowAltFire,
    ArrowUpgradeV2,
    Spear,
    CrossBow,
    CrossBowAltPoison,
    SlingShot,
    SlingShotAltExplosive,
    Player,
    Any,
    InstantDeath
}
