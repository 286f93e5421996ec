/*
 * Abstract base for sound players: subclasses play clips, set volume and expose their AudioSource.
 */
using UnityEngine;

public abstract class AudioContainer
{
    // play sound
    public abstract void Play(AudioClip pAudio);

    // set volume
    public abstract void SetVolume(float fVol);

    public abstract AudioSource GetSource();
}
