/*
 * Medium arrow pattern. It pairs the medium arrow weapon pattern with two top-gun rounds of two
 * wanders each, split by a dwarf summon and followed by a recover step, for 10 commands in all.
 */
using UnityEngine;

public class KingAttackPatternArrowMedium : KingAttackPatternBase 
{
    public KingAttackPatternArrowMedium()
    {
        m_pWeaponPattern = new KingWeaponPatternArrowMedium();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.EquipTopGun,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.HideTopGun,
            KingCommands.SummonDwarves,
            KingCommands.EquipTopGun,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.HideTopGun,
            KingCommands.Recover
        };
    }
}
