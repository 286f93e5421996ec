/*
 * Starts loading the "LevelSelect" scene as soon as it is constructed, using the IntroAndLevel
 * operations and a bottom-right display built on the current loading screen script.
 */
using UnityEngine;

public class IntroScreenTriggerIntroLoading : IntroScreenAction
{
    public IntroScreenTriggerIntroLoading(MonoBehaviour pIntroController)
    {
        StartLoad(pIntroController);
    }

    void StartLoad(MonoBehaviour pIntroController)
    {
        LoadingScreen.StaticSceneLoad("LevelSelect", LoadingOperations.IntroAndLevel, new LoadingScreenBottomRight(LoadingScreen.GetScript()));
    }

}
