/*
 * Adds an AudioSource to the given object. On each Update call, while the current save has sound
 * enabled, it loops the loaded clip at the passed volume, and it stops the clip otherwise.
 */
using UnityEngine;

public class PersistentSoundEffects
{
	private GameObject m_pTorch;

	private AudioSource m_pAudio;
	
	private AudioClip m_pTorchSound;


	public PersistentSoundEffects(GameObject pGameObject, string strSoundEffect)
	{
		m_pTorch = pGameObject;

		m_pTorchSound = Resources.Load<AudioClip>(strSoundEffect);

		AddAudioSource();
	}

	private void AddAudioSource()
	{
		m_pAudio = (AudioSource)m_pTorch.AddComponent<AudioSource>();
	}

	public void Update(float fVolume)
	{
		if(m_pAudio == null)
		{
			return;
		}

		SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		
		if(pSave.IsSoundEnabled())
		{
			if(!m_pAudio.isPlaying)
			{
				m_pAudio.clip = m_pTorchSound;
				m_pAudio.loop = true;
				
				m_pAudio.Play();
			}
			
			m_pAudio.volume = fVolume;
		}
		else
		{
			m_pAudio.Stop();
		}
	}

	/// <summary>
	/// Removes only the AudioSource component; afterwards Unity treats m_pAudio as null, so Update
	/// returns early.
	/// </summary>
	public void Destroy()
	{
		m_pAudio.Stop();

		GameObject.Destroy(m_pAudio);
	}
}
