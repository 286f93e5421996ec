/*
 * The ram's command cycle: attack the wall, then retreat. The controller repeats it by wrapping
 * its index.
 */
using UnityEngine;

public class BatteringRamCommandOrder
{
    public static readonly BatteringRamCommands[] ORDER = new BatteringRamCommands[] { BatteringRamCommands.AttackWall,
                                                                                  BatteringRamCommands.Retreat };
}
