/*
 * Medium bomb pattern: one bottom-gun round of two wanders, then recover, for five commands.
 */
using UnityEngine;

public class KingAttackPatternBombMedium : KingAttackPatternBase 
{
    public KingAttackPatternBombMedium()
    {
        m_pWeaponPattern = new KingWeaponPatternBombMedium();

        m_pCommandOrder = new KingCommands[]
        {
            KingCommands.EquipBottomGun,
            KingCommands.Wander,
            KingCommands.Wander,
            KingCommands.HideBottomGun,
            KingCommands.Recover
        };
    }
}
