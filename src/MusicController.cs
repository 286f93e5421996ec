/*
 * Plays a randomly chosen track from a list on one AudioSource, and chooses again whenever Update
 * finds nothing playing.
 */
using System.Collections.Generic;
using UnityEngine;

public class MusicController
{
    private List<AudioClip> m_pMusic;
    private int m_iMusicIndex;
    private AudioSource m_pAudio;

    public MusicController(List<AudioClip> pMusic, AudioSource pAudio)
    {
        m_pMusic = pMusic;
        m_pAudio = pAudio;
    }

	public void Pause()
	{
		m_pAudio.Pause();
	}

	public void Resume()
	{
		m_pAudio.Play();
	}

    /// <summary>
    /// Reads the save's music setting on every call, so with music off or no tracks it stops the
    /// source instead of playing.
    /// </summary>
    public void Play()
    {
        SaveData data = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        if (data.IsMusicEnabled() && m_pMusic != null && m_pMusic.Count > 0)
        {
            // The upper bound is exclusive, so 3 tracks give an index from 0 to 2.
            m_iMusicIndex = Random.Range(0, m_pMusic.Count);
            PlayMusic(m_iMusicIndex);
        }
        else
        {
            MuteMusic();
        }
    }

    public void Update()
    {
        //If there is no music playing, find some
        if (!m_pAudio.isPlaying)
        {
            Play();
        }
    }

    void PlayMusic(int iMusicIndex)
    {
        // Skips restarting when the chosen clip is already the one playing.
        if (!m_pAudio.isPlaying || m_pAudio.clip != m_pMusic[iMusicIndex])
        {
            m_pAudio.clip = m_pMusic[iMusicIndex];
            m_pAudio.Play();
        }
    }

    public void MuteMusic()
    {
        m_pAudio.Stop();
    }
}
