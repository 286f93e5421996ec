/*
 * Loads a gameplay level. The constructor immediately loads the level data for the ID held by
 * LevelData and starts preloading that level's prefabs. Load then waits in a coroutine until
 * several preloader threads and the achievements manager are ready, and only then starts the scene
 * load. Progress from the inner LoadingOperationLevel is passed on through this object's
 * ReportProgress.
 */
using System.Collections;
using UnityEngine;

public class LoadingOperationGameLevel : LoadingOperation
{
    private LoadingOperationLevel m_pLevelLoad;

    public LoadingOperationGameLevel(string strSceneName)
    {
        m_pLevelLoad = new LoadingOperationLevel(strSceneName);
        // Subscribed before Load, so every progress value from the scene load is forwarded.
        m_pLevelLoad.ReportProgress += new System.Action<float>(OnProgress);

        int iLevelID = LevelData.Instance.GetLevelToLoadID();

        LevelData.Instance.LoadLevel(iLevelID, AllLevelData.GetInstance().GetFileNameForID(iLevelID));

        // Clears the previous level's prefabs before loading the new level's, so these two calls
        // must stay in this order.
        PrefabPreloader.Instance.ClearLevelPrefabs();
        PrefabPreloader.Instance.LoadLevelPrefabs(iLevelID, strSceneName);
    }

    public override void Load()
    {
        CoroutineRunner.Execute(WaitForGamePrefabs());
    }

    private void OnProgress(float fProgress)
    {
        ReportProgress(fProgress);
    }

    private IEnumerator WaitForGamePrefabs()
    {
        // Polled once per frame; no progress is reported during this wait.
        while (!PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.PreloadGame) ||
               !PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.PreloadLevelEnemies) ||
               !PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.LevelEnemies) ||
               !PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.PreloadLevelTutorial) ||
               !PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.LevelConversationCharacter) ||
               !AchievementsAndPresenceManager.Instance.IsLoaded())
        {
            yield return new WaitForEndOfFrame();
        }

        m_pLevelLoad.Load();
    }
}
