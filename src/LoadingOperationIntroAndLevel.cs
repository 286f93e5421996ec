/*
 * Loads a scene in three stages, each a coroutine polled every frame. It first waits for save
 * data, then for achievements and the main-menu prefab preload, and then loads the scene. Progress
 * is hooked to the inner level load only at the last stage, so nothing is reported before it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOperationIntroAndLevel : LoadingOperation
{
    private LoadingOperationLevel m_pLevelLoad;

    public LoadingOperationIntroAndLevel(string strSceneName)
    {
        m_pLevelLoad = new LoadingOperationLevel(strSceneName);
    }

    public override void Load()
    {
        CoroutineRunner.Execute(LoadSave());
    }

    private IEnumerator LoadSave()
    {
        while (!SaveDataManager.Instance.IsLoaded())
        {
            yield return new WaitForEndOfFrame();
        }

        // Starts a fresh coroutine for the next stage, so this one ends here.
        CoroutineRunner.Execute(LoadAchievementsAndPrefabs());
    }

    private IEnumerator LoadAchievementsAndPrefabs()
    {
        while (!AchievementsAndPresenceManager.Instance.IsLoaded() ||
               !PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.PreloadMainMenu))
        {
            yield return new WaitForEndOfFrame();
        }

        OnMenuPrefabLoadComplete();
    }

    private void OnMenuPrefabLoadComplete()
    {
        m_pLevelLoad.ReportProgress += new System.Action<float>(ReportLevelProgress);
        m_pLevelLoad.Load();
    }

    private void ReportLevelProgress(float fLevelComplete)
    {
        ReportProgress(fLevelComplete);
    }
}
