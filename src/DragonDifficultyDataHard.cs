/*
 * Hard summon wave of five enemies: basic enemies at the highest, centre and lowest slots, with
 * hogs at the high and low slots between them. All calls share one static array.
 */
using UnityEngine;

public class DragonDifficultyDataHard: DragonDifficultyData {
	private static readonly DragonSummonData[] SUMMON_DATA = new DragonSummonData[] {
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.HIGHEST),
		new DragonSummonData(EnemyTypes.Hog, DragonSummonData.HIGH),
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.CENTRE),
		new DragonSummonData(EnemyTypes.Hog, DragonSummonData.LOW),
		new DragonSummonData(EnemyTypes.BasicEnemy, DragonSummonData.LOWEST)
	};

	public override DragonSummonData[] GetSummonData () {
		return SUMMON_DATA;
	}
}
