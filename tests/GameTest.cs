using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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

    /// <summary>
    /// The main camera of a game scene with its statistics and score, and a LevelController without
    /// the rest of its scene (castle, UI, tutorials): its level creator records the enemies asked for
    /// and creates none. Gives that record.
    /// </summary>
    protected static List<EnemyTypes> MakeLevelCamera()
    {
        GameObject pCamera = new GameObject("Main Camera");
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        pCamera.AddComponent<StatisticsController>();
        pCamera.AddComponent<RegularScoreManager>();
        return pCamera.AddComponent<SpawnRecordingLevel>().m_pSpawned;
    }

    private class SpawnRecordingLevel : LevelController
    {
        public readonly List<EnemyTypes> m_pSpawned = new List<EnemyTypes>();

        private void Awake()
        {
            typeof(LevelController).GetField("m_pLevelCreator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, new Creator(m_pSpawned));
        }

        private void Update() { }

        private class Creator : LevelCreator
        {
            private readonly List<EnemyTypes> m_pSpawned;
            public Creator(List<EnemyTypes> pSpawned) : base(null) { m_pSpawned = pSpawned; }
            public override void CreateLevel() { }
            public override EnemyBase CreateEnemy(EnemyTypes eType, float fX, float fY, string strName = "") { m_pSpawned.Add(eType); return null; }
            public override EnemyBase CreateAndSortEnemy(EnemyTypes eType, float fX, float fY, string strName = "") { return CreateEnemy(eType, fX, fY); }
        }
    }

    /// <summary>
    /// The object at strPath under pRoot, made with its missing parents.
    /// </summary>
    protected static GameObject AddChild(GameObject pRoot, string strPath)
    {
        Transform pParent = pRoot.transform;
        foreach (string strName in strPath.Split('/'))
        {
            Transform pChild = pParent.Find(strName);
            if (pChild == null)
            {
                pChild = new GameObject(strName).transform;
                pChild.SetParent(pParent, false);
            }
            pParent = pChild;
        }
        return pParent.gameObject;
    }
}
