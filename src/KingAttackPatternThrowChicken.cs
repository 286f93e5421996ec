/*
 * Weapon-level sequence that throws a chicken, waits, throws again, then waits twice. It derives
 * from KingWeaponPattern rather than KingAttackPatternBase.
 */
using UnityEngine;

public class KingAttackPatternThrowChicken : KingWeaponPattern 
{
    public KingAttackPatternThrowChicken()
    {
        m_pCommandOrder = new KingWeaponCommands[]
        {
            KingWeaponCommands.ThrowChicken,
            KingWeaponCommands.MediumWait,
            KingWeaponCommands.ThrowChicken,
            KingWeaponCommands.MediumWait,
            KingWeaponCommands.MediumWait
        };
    }
}
