/*
 * Maps a LoadingOperations value to the matching load step for a scene name, building a new
 * operation on each call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOperationFactory
{
    public LoadingOperationFactory()
    {
    }

    public LoadingOperation Create(LoadingOperations eOperationType, string strSceneName)
    {
        switch (eOperationType)
        {
            case LoadingOperations.Game:
                return new LoadingOperationGameLevel(strSceneName);
            case LoadingOperations.IntroAndLevel:
                return new LoadingOperationIntroAndLevel(strSceneName);
            case LoadingOperations.Level:
                return new LoadingOperationLevel(strSceneName);
            case LoadingOperations.Unlock:
                return new LoadingOperationUnlockScreen(strSceneName);
            // Any value not listed above gives null.
            default:
                return null;
        }
    }
}
