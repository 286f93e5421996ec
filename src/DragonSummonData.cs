/*
 * Pairs an enemy type with a spawn position for the dragon's summon. The five named slots are
 * fixed points: HIGHEST has the smallest y and LOWEST the largest, and HIGH and LOW sit furthest
 * right.
 */
using UnityEngine;

public class DragonSummonData {
	public static readonly Vector2 HIGHEST = new Vector2(22.5f, -2.04f);
	public static readonly Vector2 HIGH = new Vector2(25.0f, -1.0f);
	public static readonly Vector2 CENTRE = new Vector2(20.0f, -0.4f);
	public static readonly Vector2 LOW = new Vector2(25.5f, 0.36f);
	public static readonly Vector2 LOWEST = new Vector2(22.5f, 1.42f);
	public EnemyTypes eEnemyType;
	public Vector2 pPosition;

	public DragonSummonData (EnemyTypes eEnemyType, Vector2 pPosition) {
		this.eEnemyType = eEnemyType;
		this.pPosition = pPosition;
	}
}
