/*
 * Holds the king's fixed positions, looked up by casting a KingPosition to an index, and picks
 * random points with x from 9 to 15.5 and y from -2.7 to 2.3. KingTransformPattern, also defined
 * here, is a pattern of one Transform command paired with the dummy weapon pattern.
 */
using UnityEngine;

public class KingPositions
{
  private const float MIN_X = 9f, MAX_X = 15.5f;
  private const float MIN_Y = -2.7f, MAX_Y = 2.3f;

  public KingPositions() { }

  /// <summary>
  /// The order must match the KingPosition values, since callers index this array with them.
  /// </summary>
  public static Vector2[] POSITIONS = {
    new Vector2(16.4f, -0.2f), new Vector2(5.6f, -0.2f),
    new Vector2(13.73f, 2f),    new Vector2(11.1f, -2.1f), new Vector2(6f, 2.87f) 
  };

  public static Vector2 GetRandomPosition()
  {
    float fXValue = Random.Range(MIN_X, MAX_X);
    float fYValue = Random.Range(MIN_Y, MAX_Y);
    
    return new Vector2(fXValue, fYValue);
  }
}

public class KingTransformPattern : KingAttackPatternBase
{
  public KingTransformPattern()
  {
    m_pWeaponPattern = new KingWeaponPatternDummy();
    m_pCommandOrder = new KingCommands[] { KingCommands.Transform };
  }
}
