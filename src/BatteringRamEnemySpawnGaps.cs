/*
 * Gap values for each difficulty, shrinking from 2.0 at EASY to 1.0 at HARD.
 */
using UnityEngine;

public class BatteringRamEnemySpawnGaps
{
    public const float EASY = 2.0f;
    public const float MEDIUM = 1.5f;
    public const float HARD = 1.0f;
}
