/*
 * Maps a dragon type to a new difficulty data object. Any value other than Easy gets the hard
 * data.
 */
using UnityEngine;

public class DragonDifficultyResourceLocator {
	public static DragonDifficultyData GetData (DragonEnemyController.DragonType eDifficulty) {
		if (eDifficulty == DragonEnemyController.DragonType.Easy) {
			return new DragonDifficultyDataEasy();
		}
		else { // Hard
			return new DragonDifficultyDataHard();
		}
	}
}
