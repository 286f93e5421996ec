/*
 * Button handler that loads the CreditsScreen scene through the loading screen.
 */
using UnityEngine;

public class LevelSelectCreditsButtonController : MonoBehaviour
{
    public void MoveToCredits()
    {
        LoadingScreen.StaticSceneLoad("CreditsScreen");
    }
}
