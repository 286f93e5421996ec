/*
 * Dash pattern with a dummy weapon pattern. It runs two dash sequences, each moving to the start
 * position, equipping the leg, jumping, dealing damage and hiding the leg. The first is followed
 * by peasant and executioner summons, the second by hog and dwarf summons, and the pattern has no
 * Recover step.
 */
using UnityEngine;

public class KingAttackPatternDash : KingAttackPatternBase 
{
    public KingAttackPatternDash()
    {
        m_pWeaponPattern = new KingWeaponPatternDummy();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.MoveToStartPos,
            KingCommands.EquipDashLeg,
            KingCommands.DashJump,
            KingCommands.DashDamage,
            KingCommands.HideDashLeg,
            KingCommands.SummonPeasants,
            KingCommands.SummonExecutioners,   
            KingCommands.MoveToStartPos,
            KingCommands.EquipDashLeg,
            KingCommands.DashJump,
            KingCommands.DashDamage,
            KingCommands.HideDashLeg,
            KingCommands.SummonHogs,
            KingCommands.SummonDwarves     
        };
    }
}
