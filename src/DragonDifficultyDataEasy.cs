/*
 * Easy summon wave of three basic enemies at the highest, centre and lowest slots. Every call
 * returns the same static array, so a change to its elements is seen by later calls.
 */
using UnityEngine;

public class DragonDifficultyDataEasy: DragonDifficultyData {
	private static readonly DragonSummonData[] SUMMON_DATA = new DragonSummonData[] {
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.HIGHEST),
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.CENTRE),
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.LOWEST)
	};

	public override DragonSummonData[] GetSummonData () {
		return SUMMON_DATA;
	}
}
