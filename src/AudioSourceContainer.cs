/*
 * Adapts a Unity AudioSource to the AudioContainer interface.
 */
using UnityEngine;

public class AudioSourceContainer : AudioContainer
{
    private AudioSource m_pAudioSource;

    public AudioSourceContainer(AudioSource pSource)
    {
        m_pAudioSource = pSource;
    }

    public override void Play(AudioClip pAudio)
    {
        // PlayOneShot lets clips overlap without replacing the source's assigned clip, and the
        // source volume still applies.
        m_pAudioSource.PlayOneShot(pAudio);
    }

    public override void SetVolume(float fVol)
    {
        m_pAudioSource.volume = fVol;
    }

    public override AudioSource GetSource()
    {
        return m_pAudioSource;
    }
}
