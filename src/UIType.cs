/*
 * Seven UI screens and panels, numbered 0 to 6.
 */
using UnityEngine;

public enum UIType
{
    Conversation,
    LevelSelectSettings,
    LevelSelectSave,
    PauseMenu,
    InGameUI,
    WinScreen,
    LoseScreen,
}
