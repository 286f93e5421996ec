/*
 * Medium dragon pattern: seven commands, with three summons, two fire-breath attacks and two
 * headbutts and no fireballs, starting with a summon and ending with fire breath.
 */
using UnityEngine;

public class DragonAttackPatternMedium : DragonAttackPattern {

    public DragonAttackPatternMedium()
    {
        m_pCommandOrder = new DragonCommands[] { DragonCommands.Summon, 
                                                 DragonCommands.BreatheFire,
                                                 DragonCommands.Headbutt,
                                                 DragonCommands.Summon,
                                                 DragonCommands.Headbutt,
                                                 DragonCommands.Summon,
                                                 DragonCommands.BreatheFire,
        };
    }
}
