/*
 * Pauses or resumes every PausableObject that Unity finds active at the moment of the call;
 * objects spawned after Pause are not paused.
 */
using System;

public class PauseComponent
{
	public void Pause()
	{
		PausableObject[] pObjects = UnityEngine.Object.FindObjectsOfType<PausableObject>();
		for (int i = 0; i < pObjects.Length; i++)
		{
			pObjects[i].Pause();
		}
	}

	public void Unpause()
	{
		PausableObject[] pObjects = UnityEngine.Object.FindObjectsOfType<PausableObject>();
		for (int i = 0; i < pObjects.Length; i++)
		{
			pObjects[i].Resume();
		}
	}
}
