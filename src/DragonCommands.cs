/// <summary>
/// Four dragon actions, numbered 0 to 3 in declaration order.
/// </summary>
public enum DragonCommands
{
    Headbutt,
    BreatheFire,
    Summon,
    Fireball,
}
