/*
 * Holds a dragon command sequence that subclasses fill and callers read through GetCommandOrder.
 */
using UnityEngine;

public class DragonAttackPattern {

    protected DragonCommands[] m_pCommandOrder;

    public DragonCommands[] GetCommandOrder()
    {
        return m_pCommandOrder;
    }
}
