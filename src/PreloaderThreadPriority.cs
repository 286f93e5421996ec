/// <summary>
/// Eight preload tasks numbered 0 to 7, so PreloadGame is 6 and PreloadMainMenu is 7.
/// </summary>
public enum PreloaderThreadPriority
{
    PreloadUnlock,
    PreloadLevelEnemies,
    PreloadLevelTutorial,
    PreloadLevelConversationCharacters,
    LevelEnemies,
    LevelConversationCharacter,


    PreloadGame,
    PreloadMainMenu,
}
