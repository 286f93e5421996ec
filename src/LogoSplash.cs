/*
 * Exposes PlayAnimInAudio, which plays the logo animation-in sound effect through SceneAudio.
 */
using UnityEngine;

public class LogoSplash : MonoBehaviour
{
	public LogoSplash ()
	{
	}

    public void PlayAnimInAudio()
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.LOGO_ANIM_IN);
    }
}
