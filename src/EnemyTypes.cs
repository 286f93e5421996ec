/// <summary>
/// Twenty-seven enemy kinds from BasicEnemy at 0 to ThroneKnight at 26; each Hard variant directly
/// follows its base kind.
/// </summary>
public enum EnemyTypes
{
    BasicEnemy,
    Dwarf,
    Jester,
    Knight,
    Wizard,
    Executioner,
    HornBlower,
    Hog,
    HogDwarf,
    Monk,
    NightPeasant,
    NightDwarf,
    NightKnight,
    Digger,
    Dragon,
    HardDragon,
    Troll,
    HardTroll,
    Pumpkin,
    NegaArcher,
    Commander,
    BatteringRam,
    BatteringPeasant,
    BatteringDwarf,
    Trebuchet,
    King,
    ThroneKnight,
}
