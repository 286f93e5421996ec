/*
 * Plays the shared click sound effect through the scene audio singleton.
 */
using UnityEngine;

public class ButtonClickSound
{
	public void OnButtonClick()
	{
		SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.CLICK);
	}
}
