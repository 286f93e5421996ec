using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine, with its own persistent data folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string m_strDataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", m_strDataPath);
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(m_strDataPath)) Directory.Delete(m_strDataPath, true);
    }

    /// <summary>
    /// Recreates SaveDataManager and runs frames until its slots are loaded (a CoroutineRunner drives it).
    /// </summary>
    protected static SaveDataManager LoadSaves()
    {
        if (UnityEngine.Object.FindObjectOfType<CoroutineRunner>() == null)
        {
            new GameObject("Persist").AddComponent<CoroutineRunner>();
        }
        Singleton<SaveDataManager>.RecreateInstance();
        SaveDataManager pManager = Singleton<SaveDataManager>.Instance;
        for (int i = 0; i < 60 && !pManager.IsLoaded(); i++)
        {
            Engine.Step();
        }
        Assert.True(pManager.IsLoaded());
        return pManager;
    }

    /// <summary>
    /// The "LoadingScreenCanvas" prefab, saved inactive: the screen counts as loading while it is active.
    /// </summary>
    protected static void AddLoadingScreenPrefab()
    {
        GameObject pCanvas = new GameObject("LoadingScreenCanvas");
        pCanvas.SetActive(false);
        GameObject pScreen = new GameObject("LoadingScreen", typeof(Animator), typeof(IntroScreenAnimationListener), typeof(LoadingScreen));
        pScreen.transform.SetParent(pCanvas.transform);
        new GameObject("Background", typeof(Image)).transform.SetParent(pScreen.transform);
        Resources.Prefabs["LoadingScreenCanvas"] = pCanvas;
    }

    /// <summary>
    /// Plays the loading screen's show and hide animations and gives the scene it left active.
    /// </summary>
    protected static string LoadedScene()
    {
        IntroScreenAnimationListener pAnimation = LoadingScreen.GetScript().GetComponent<IntroScreenAnimationListener>();
        pAnimation.AnimationComplete();
        Engine.Run(5);
        pAnimation.AnimationComplete();
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// The "Audio" prefab that SceneAudio.GetInstance instantiates: SceneAudio with its three sources.
    /// </summary>
    protected static void AddAudioPrefab()
    {
        GameObject pAudio = new GameObject("Audio", typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(SceneAudio));
        Resources.Prefabs["Audio"] = pAudio;
    }
}
