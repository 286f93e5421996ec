/// <summary>
/// The scene of each ThemeType, indexed by (int)ThemeType.
/// </summary>
public class Theme
{
    public static string[] ThemeSceneNames = { "GameScene", "NightGameScene" };
}
