/*
 * Abstract source of the summon list for one dragon difficulty.
 */
using UnityEngine;

public abstract class DragonDifficultyData {
	public abstract DragonSummonData[] GetSummonData ();

	protected DragonDifficultyData () {}
}
