/*
 * Binds the music and sound toggles on the settings panel to the current save: Start finds the
 * toggles, subscribes to their changes, then seeds them from the stored flags. Each change is
 * written straight to the save.
 */
using System;
using UnityEngine;

public class SettingsScreenController : MonoBehaviour
{
	private UIToggleComponent m_pMusicToggle;

	private UIToggleComponent m_pSoundToggle;

	private void Start()
	{
		this.SetUpUI();
		this.SetInitialValues();
	}

	private void SetUpUI()
	{
		Transform pBackground = base.transform.FindChild("Background");
		// Paths are relative to the Background child; if a path is missing, the GetComponent call
		// on the null result throws.
		this.m_pMusicToggle = pBackground.FindChild("Music/Toggle").GetComponent<UIToggleComponent>();
		this.m_pMusicToggle.OnToggle += new Action<bool>(this.OnMusicToggle);
		this.m_pSoundToggle = pBackground.FindChild("SFX/Toggle").GetComponent<UIToggleComponent>();
		this.m_pSoundToggle.OnToggle += new Action<bool>(this.OnSoundToggle);
	}

	private void SetInitialValues()
	{
		SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		this.m_pMusicToggle.SetInitialValue(pSave.IsMusicEnabled());
		this.m_pSoundToggle.SetInitialValue(pSave.IsSoundEnabled());
	}

	private void OnMusicToggle(bool bEnabled)
	{
		SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		pSave.SetMusicEnable(bEnabled);
		// Disabling music also mutes the scene's SceneAudio if one exists; enabling it only
		// updates the save here.
		if (!bEnabled)
		{
			SceneAudio pSceneAudio = UnityEngine.Object.FindObjectOfType<SceneAudio>();
			if (pSceneAudio != null)
			{
				pSceneAudio.MuteMusic();
			}
		}
	}

	private void OnSoundToggle(bool bEnabled)
	{
		SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		pSave.SetSoundEnable(bEnabled);
	}
}
