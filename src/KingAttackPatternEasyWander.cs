/*
 * Easy wander pattern using the easy bomb weapon pattern. It has two bottom-gun rounds, the first
 * with two wanders and the second with one, split by a peasant summon and ended by recover.
 */
using UnityEngine;

public class KingAttackPatternEasyWander : KingAttackPatternBase 
{
    public KingAttackPatternEasyWander()
    {
        m_pWeaponPattern = new KingWeaponPatternBombEasy();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.EquipBottomGun,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.HideBottomGun,
            KingCommands.SummonPeasants,
            KingCommands.EquipBottomGun,
            KingCommands.Wander,
            KingCommands.HideBottomGun,
            KingCommands.Recover
        };
    }
}
