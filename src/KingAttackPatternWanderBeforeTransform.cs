/*
 * Pattern that uses chicken throwing as its weapon pattern, with wanders on each side of a dwarf
 * summon and no Recover step. It is the only pattern here that sets the force-stop flag, so
 * ShouldCurrentCommandForceStopOnPatternChange returns true for it.
 */
using UnityEngine;

public class KingAttackPatternWanderBeforeTransform : KingAttackPatternBase 
{
    public KingAttackPatternWanderBeforeTransform()
    {
        m_bForceCommandStopOnChange = true;
        m_pWeaponPattern = new KingAttackPatternThrowChicken();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.EquipChicken,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.SummonDwarves,
            KingCommands.Wander,
            KingCommands.Wander
        };
    }
}
