/*
 * Silent AudioContainer: Play and SetVolume do nothing and GetSource returns null.
 */
using UnityEngine;

public class DummyPlatformAudio : AudioContainer
{
    public DummyPlatformAudio()
    {

    }

    override public void Play(AudioClip pAudio)
    {
    }

    override public void SetVolume(float fVol)
    {
    }

    override public AudioSource GetSource()
    {
        return null;
    }
}
