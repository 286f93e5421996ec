/*
 * Handles a user change by resetting the level to load, recreating save data and marking first
 * sign-in complete, then loading LevelSelect.
 */
using UnityEngine;

internal class XboxOneUserChangedAction
{
    public void Execute()
    {
        Singleton<LevelData>.Instance.SetLevelToLoadID(-1);
        Singleton<SaveDataManager>.Instance.Recreate();
		Singleton<TemporaryData>.Instance.FirstSignInComplete();
        LoadingScreen.StaticSceneLoad("LevelSelect", LoadingOperations.IntroAndLevel, new LoadingScreenBottomRight(LoadingScreen.GetScript()));
    }
}
