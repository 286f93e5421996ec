/// <summary>
/// King orders: wandering, equipping and hiding each weapon, recovering, transforming, four
/// summons, and dash moves.
/// </summary>
public enum KingCommands
{
    Wander,
    WanderJerky,
    EquipBottomGun,
    HideBottomGun,
    EquipTopGun,
    HideTopGun,
    EquipDashLeg,
    HideDashLeg,
    Recover,
    Transform,
    EquipChicken,
    HideChicken,
    SummonPeasants,
    SummonDwarves,
    SummonExecutioners,
    SummonHogs,
    MoveToStartPos,
    DashJump,
    DashDamage,
}
