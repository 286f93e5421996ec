/*
 * Loads the unlock screen scene. The constructor clears level prefabs and starts preloading unlock
 * prefabs for the current level ID. Load waits each frame for the conversation-character preload
 * thread, then starts the inner scene load, whose progress is passed on.
 */
using System.Collections;
using UnityEngine;

public class LoadingOperationUnlockScreen : LoadingOperation
{
    private LoadingOperationLevel m_pLevelLoad;

    public LoadingOperationUnlockScreen(string strSceneName)
    {
        m_pLevelLoad = new LoadingOperationLevel(strSceneName);
        m_pLevelLoad.ReportProgress += new System.Action<float>(OnProgress);

        int iLevelID = LevelData.Instance.GetLevelToLoadID();

        PrefabPreloader.Instance.ClearLevelPrefabs();
        PrefabPreloader.Instance.LoadUnlockPrefabs(iLevelID);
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
        while (!PrefabPreloader.Instance.IsLoadThreadComplete(PreloaderThreadPriority.LevelConversationCharacter))
        {
            yield return new WaitForEndOfFrame();
        }

        m_pLevelLoad.Load();
    }
}
