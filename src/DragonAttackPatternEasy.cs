/*
 * Easy pattern: a single command, the enum's zero value, because the array is never filled.
 */
using UnityEngine;

public class DragonAttackPatternEasy : DragonAttackPattern {

    public DragonAttackPatternEasy()
    {
        m_pCommandOrder = new DragonCommands[1];
    }
}
