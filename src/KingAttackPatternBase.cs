/*
 * Data holder for a king attack pattern. Derived classes fill the command sequence and weapon
 * pattern in their constructors, and the getters hand them out. The force-stop flag stays false
 * unless a subclass sets it.
 */
using UnityEngine;

public class KingAttackPatternBase 
{
    protected KingCommands[] m_pCommandOrder;

    protected KingWeaponPattern m_pWeaponPattern;

    protected bool m_bForceCommandStopOnChange;

    public KingAttackPatternBase()
    {
    }

    public KingCommands[] GetCommandOrder()
    {
        // Returns the array itself, so any change made through the result changes this pattern's
        // sequence.
        return m_pCommandOrder;
    }

    public KingWeaponPattern GetWeaponPattern()
    {
        return m_pWeaponPattern;
    }

    public bool ShouldCurrentCommandForceStopOnPatternChange()
    {
        return m_bForceCommandStopOnChange;
    }
}
