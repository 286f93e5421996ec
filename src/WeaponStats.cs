/// <summary>
/// Ten weapon stats, numbered 0 to 9 in declaration order.
/// </summary>
public enum WeaponStats
{
    Range,
    Speed,
    ReloadSpeed,
    MoveSpeed,
    Damage,
    KnockBack,
    Stagger,
    WeaponSwitch,
    NumProjectiles,
    Spread,
}
