using System;
using UnityEngine;

/// <summary>
/// Binds music and sound toggles to the current save.
/// </summary>
public class SettingsScreenController : MonoBehaviour
{
	private UIToggleComponent m_pMusicToggle;

	private UIToggleComponent m_pSoundToggle;

	private void Start()
	{
		this.SetUpUI();
		// Handlers are attached before initial values; whether setting them fires OnToggle depends
		// on UIToggleComponent.
		this.SetInitialValues();
	}

	private void SetUpUI()
	{
		Transform transform = base.transform.FindChild("Background");
		this.m_pMusicToggle = transform.FindChild("Music/Toggle").GetComponent<UIToggleComponent>();
		this.m_pMusicToggle.OnToggle += new Action<bool>(this.OnMusicToggle);
		this.m_pSoundToggle = transform.FindChild("SFX/Toggle").GetComponent<UIToggleComponent>();
		this.m_pSoundToggle.OnToggle += new Action<bool>(this.OnSoundToggle);
	}

	private void SetInitialValues()
	{
		SaveData currentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		this.m_pMusicToggle.SetInitialValue(currentSave.IsMusicEnabled());
		this.m_pSoundToggle.SetInitialValue(currentSave.IsSoundEnabled());
	}

	private void OnMusicToggle(bool bEnabled)
	{
		SaveData currentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		currentSave.SetMusicEnable(bEnabled);
		// Only disabling mutes at once; enabling just updates the save.
		if (!bEnabled)
		{
			SceneAudio sceneAudio = UnityEngine.Object.FindObjectOfType<SceneAudio>();
			if (sceneAudio != null)
			{
				sceneAudio.MuteMusic();
			}
		}
	}

	private void OnSoundToggle(bool bEnabled)
	{
		SaveData currentSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		currentSave.SetSoundEnable(bEnabled);
	}
}
