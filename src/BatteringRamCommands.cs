/// <summary>
/// Two battering ram orders: AttackWall at 0 and Retreat at 1.
/// </summary>
public enum BatteringRamCommands
{
    AttackWall,
    Retreat,
}
