/*
 * Supplies SceneAudio's platform slot, returning a DummyPlatformAudio whatever source is passed.
 */
using UnityEngine;

public class PlatformAudioResourceLocator
{
    public PlatformAudioResourceLocator()
    {

    }

    public static AudioContainer GetAudio(AudioSource pSource)
    {
        return new DummyPlatformAudio();
    }
}
