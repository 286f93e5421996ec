using System;

/// <summary>
/// Pauses or resumes every active PausableObject in the scene; inactive ones are not found.
/// </summary>
public class PauseComponent
{
	public void Pause()
	{
		PausableObject[] array = UnityEngine.Object.FindObjectsOfType<PausableObject>();
		PausableObject[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			PausableObject pausableObject = array2[i];
			pausableObject.Pause();
		}
	}

	public void Unpause()
	{
		PausableObject[] array = UnityEngine.Object.FindObjectsOfType<PausableObject>();
		PausableObject[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			PausableObject pausableObject = array2[i];
			pausableObject.Resume();
		}
	}
}
