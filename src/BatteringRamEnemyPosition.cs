/*
 * Describes one crew slot on the ram: the named position, the enemy type to create and the local
 * offset within that slot. Two fixed layouts of eight slots each alternate top and bottom across
 * positions 1 to 4. The easy layout puts dwarves in positions 1 and 2 and peasants in 3 and 4,
 * while the hard layout uses peasants throughout. The ram controller's CreateEnemies reads these
 * arrays.
 */
using UnityEngine;

public class BatteringRamEnemyPosition
{
    public BatteringRamPos ePos;
    public EnemyTypes eEnemy;
    public Vector2 pOffset;

    public BatteringRamEnemyPosition(BatteringRamPos ePos, EnemyTypes eEnemy, Vector2 pOffset)
    {
        this.ePos = ePos;
        this.eEnemy = eEnemy;
        this.pOffset = pOffset;
    }

    /// <summary>
    /// Static initializers run in textual order, so these offsets must stay above the two arrays.
    /// Otherwise the arrays would copy zero vectors. The offsets are local to the slot transform;
    /// for example, a bottom peasant sits 0.44 right of and 1.48 below its slot origin.
    /// </summary>
    private static readonly Vector2 PEASANT_BOTTOM_OFFSET = new Vector2(0.44f, -1.48f);
    private static readonly Vector2 PEASANT_TOP_OFFSET = new Vector2(0.47f, -0.05f);
    private static readonly Vector2 DWARF_BOTTOM_OFFSET = new Vector2(0.0f, -1.86f);
    private static readonly Vector2 DWARF_TOP_OFFSET = new Vector2(0.2f, 0.0f);

    /// <summary>
    /// Four top and four bottom entries. The controller ends the ram once either side is empty, so
    /// four kills on one side finish it.
    /// </summary>
    public static readonly BatteringRamEnemyPosition[] EASY_POSITIONS = new BatteringRamEnemyPosition[] {    new BatteringRamEnemyPosition(BatteringRamPos.TopPos1, EnemyTypes.BatteringDwarf, DWARF_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos1, EnemyTypes.BatteringDwarf, DWARF_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos2, EnemyTypes.BatteringDwarf, DWARF_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos2, EnemyTypes.BatteringDwarf, DWARF_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos3, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos3, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos4, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos4, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET)};


    /// <summary>
    /// Same slots and offsets as the easy layout, but every entry is a peasant using the peasant
    /// offsets.
    /// </summary>
    public static readonly BatteringRamEnemyPosition[] HARD_POSITIONS = new BatteringRamEnemyPosition[] {   new BatteringRamEnemyPosition(BatteringRamPos.TopPos1, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos1, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos2, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos2, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos3, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos3, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.TopPos4, EnemyTypes.BatteringPeasant, PEASANT_TOP_OFFSET),
                                                                                                            new BatteringRamEnemyPosition(BatteringRamPos.BottomPos4, EnemyTypes.BatteringPeasant, PEASANT_BOTTOM_OFFSET)};
}
