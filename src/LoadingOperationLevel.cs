/*
 * Loads a scene asynchronously in a coroutine, reporting Unity's progress each frame and a final
 * 1.0 once done.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOperationLevel : LoadingOperation
{
    private string m_strSceneName;

    public LoadingOperationLevel(string strSceneName)
    {
        m_strSceneName = strSceneName;
    }

    public override void Load()
    {
        CoroutineRunner.Execute(LoadSceneAsync());
    }

    private IEnumerator LoadSceneAsync()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(m_strSceneName);
        // Maximum priority puts this load ahead of other background async operations.
        async.priority = int.MaxValue;

        while (!async.isDone)
        {
            ReportProgress(async.progress);
            yield return new WaitForEndOfFrame();
        }

        // The loop exits on isDone without reporting again, so this explicit 1.0 is the completion
        // signal. LoadingScreenBottomRight waits for exactly this value.
        ReportProgress(1.0f);
    }
}
