/*
 * Persistent audio object that GetInstance creates from the "Audio" prefab and that is kept across
 * scene loads. Init wraps the prefab's first three AudioSources as music, sound effect and
 * platform slots, indexed by the AudioTypes values, and starts music for the current scene. After
 * each scene load a new MusicController is built from that scene's clips. Every PlayAudio overload
 * ends in the private one, which plays only when the current save has sound enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneAudio : MonoBehaviour
{
	private const string GAME_SCENE = "GameScene";
	private const string LEVEL_SELECT_SCENE = "LevelSelect";
	private const string SPLASH_SCENE = "SplashScreen";
	private const string CREDITS_SCENE = "CreditsScreen";

	public static readonly AudioTypes[] PLATFORM_SOUND_EFFECT = new AudioTypes[]
	{
		AudioTypes.SoundEffect,
		AudioTypes.Platform
	};

	public static readonly AudioTypes[] SOUND_EFFECT = new AudioTypes[]
	{
		AudioTypes.SoundEffect,
	};

	public enum AudioTypes
	{
		Music = 0,
		SoundEffect = 1,
		Platform = 2,

		Count = 3
	}

	private const float MUSIC_AUDIO_LEVEL = 1;
	private const float SOUND_AUDIO_LEVEL = 0.5f;

	private AudioContainer[] m_pAudio = new AudioContainer[3];
	private MusicController m_pMusic;

	private static SceneAudio m_pInstance;

	private Dictionary<string, float> m_pNextAllowedSFXPlayTime;

    public void Init()
    {
        AudioSource[] aSources = GetComponents<AudioSource>();

        // Slot order must match AudioTypes: 0 music, 1 sound effect, 2 platform.
        m_pAudio[0] = new AudioSourceContainer(aSources[0]);
        m_pAudio[1] = new AudioSourceContainer(aSources[1]);

        m_pAudio[2] = PlatformAudioResourceLocator.GetAudio(aSources[2]);

        m_pNextAllowedSFXPlayTime = new Dictionary<string, float>();

        SetAudioLevels();

        DontDestroyOnLoad(gameObject);

        // Called by hand because the current scene has already loaded when this object is created,
        // so the Unity callback does not fire for it.
        OnLevelWasLoaded(0);
    }

	private void SetAudioLevels()
	{
		m_pAudio[(int)AudioTypes.Music].SetVolume(MUSIC_AUDIO_LEVEL);
		m_pAudio[(int)AudioTypes.SoundEffect].SetVolume(SOUND_AUDIO_LEVEL);
	}

	void OnLevelWasLoaded(int level) 
	{
        List<AudioClip> backgroundMusic = GetAudioClipsForThisScene();
        m_pMusic = new MusicController(backgroundMusic, m_pAudio[(int)AudioTypes.Music].GetSource());
        m_pMusic.Play();
	}

    private List<AudioClip> GetAudioClipsForThisScene()
    {
        List<AudioClip> backgroundMusic = new List<AudioClip>();
        switch (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name)
        {
            case GAME_SCENE:
			case "NightGameScene":
                    // Only the level whose ID matches contributes tracks; one without a Music
                    // element has null pAllowedTracks and gives an empty list. Scene names not
                    // listed here also give an empty list.
                    int iLevelID = Singleton<LevelData>.Instance.GetLevelToLoadID();
					List<AllLevelData.Level> pLevels = AllLevelData.GetInstance().GetData();
                    for(int i = 0;i < pLevels.Count;i++)
					{
						if(pLevels[i].iID == iLevelID && pLevels[i].pAllowedTracks != null)
						{
							foreach(string strPath in pLevels[i].pAllowedTracks)
                            {
								backgroundMusic.Add(Resources.Load<AudioClip>(strPath));
                            }
						}
					}
                break;
            case LEVEL_SELECT_SCENE:
            case SPLASH_SCENE:
            case CREDITS_SCENE:
                backgroundMusic.Add(Resources.Load<AudioClip>("MartyGotsAPlan"));
                break;
        }

        return backgroundMusic;
    }

	void Update () 
	{
        m_pMusic.Update();
	}

    public void PlayAudioIfNotPlaying(string strPath)
	{
		// Throttles repeats of one path: a 1.5 s clip played at time 10 blocks that path until
		// after 11.5. The time is recorded even when sound is disabled.
		if (!m_pNextAllowedSFXPlayTime.ContainsKey(strPath) || Time.time > m_pNextAllowedSFXPlayTime[strPath])
		{
            PlayAudio(strPath);
			AudioClip pClip = Resources.Load<AudioClip>(strPath);
            m_pNextAllowedSFXPlayTime[strPath] = Time.time + pClip.length;
		}
	}

    public void PlayAudio(string strPath)
    {
        PlayAudio(strPath, (int)AudioTypes.SoundEffect);
    }

	public void PlayAudio(string strPath, AudioTypes[] pAudioTypes)
    {
        PlayAudio(new string[]{strPath}, pAudioTypes);
	}

    public void PlayAudio(string[] pPaths)
    {
        PlayAudio(pPaths, SOUND_EFFECT);
    }

    public void PlayAudio(string[] pPaths, AudioTypes[] pAudioTypes)
	{
		// Picks one random variant, since Random.Range's int form excludes the upper bound, and
		// plays it on every listed slot. PLATFORM_SOUND_EFFECT therefore sends the same clip to
		// both the sound effect and platform slots.
		int pathIndex = Random.Range(0, pPaths.Length);

        for (int i = 0; i < pAudioTypes.Length; ++i)
		{
			PlayAudio(pPaths[pathIndex], (int)pAudioTypes[i]);
		}
	}

    private void PlayAudio(string strPath, int iAudioSourceIndex)
	{
        SaveData save = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        if (save.IsSoundEnabled())
        {
			AudioClip pAudio = Resources.Load<AudioClip>(strPath);

            m_pAudio[iAudioSourceIndex].Play(pAudio);
        }
    }

	public static SceneAudio GetInstance()
	{
		if (m_pInstance == null)
		{
			GameObject pAudioPrefab = Resources.Load<GameObject>("Audio");
			GameObject pAudio = Instantiate(pAudioPrefab);
		
			m_pInstance = pAudio.GetComponent<SceneAudio>();
			m_pInstance.Init();
		}
			
		return m_pInstance;
	}

	public void MuteMusic()
	{
		m_pMusic.MuteMusic();
	}
}
