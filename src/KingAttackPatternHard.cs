/*
 * Hard pattern: both guns are equipped together for four wanders, then both are hidden before
 * recover.
 */
using UnityEngine;

public class KingAttackPatternHard : KingAttackPatternBase 
{
    public KingAttackPatternHard()
    {
        m_pWeaponPattern = new KingWeaponPatternHard();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.EquipTopGun,
            KingCommands.EquipBottomGun,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.HideTopGun,
            KingCommands.HideBottomGun,
            KingCommands.Recover
        };
    }
}
