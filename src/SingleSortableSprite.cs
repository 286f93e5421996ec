/*
 * On Start, initialises sorting with halfHeight and registers with the level creator from the main
 * camera's LevelController.
 */
using UnityEngine;

public class SingleSortableSprite : SortableSprite
{
	public float halfHeight = 1.0f;

	private void Start()
	{
		Initialise(halfHeight);

		LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
		pLevelCreator.AddObjectToSortables(this);
	}
}
