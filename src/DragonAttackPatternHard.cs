/*
 * Hard dragon pattern: thirteen commands in three groups, each opening with a fireball. Summons
 * make up seven of the thirteen, with two headbutts and one fire breath.
 */
using UnityEngine;

public class DragonAttackPatternHard : DragonAttackPattern {

    public DragonAttackPatternHard()
    {
        // A trailing comma after the last element is allowed in C# array initialisers and adds no
        // element.
        m_pCommandOrder = new DragonCommands[] { DragonCommands.Fireball,
                                                 DragonCommands.Summon,
                                                 DragonCommands.BreatheFire,
                                                 DragonCommands.Summon,
                                                 DragonCommands.Summon,

                                                 DragonCommands.Fireball,
                                                 DragonCommands.Headbutt,
                                                 DragonCommands.Summon,
                                                 DragonCommands.Summon,

                                                 DragonCommands.Fireball,
                                                 DragonCommands.Summon,
                                                 DragonCommands.Headbutt,
                                                 DragonCommands.Summon,

        };
    }
}
