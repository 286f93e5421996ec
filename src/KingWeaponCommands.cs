/// <summary>
/// King weapon actions: two shots, a chicken throw and two waits.
/// </summary>
public enum KingWeaponCommands
{
    FireBomb,
    ShortWait,
    MediumWait,
    FireArrow,
    ThrowChicken,
}
