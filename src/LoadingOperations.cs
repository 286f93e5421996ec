/// <summary>
/// Four kinds of loading operation, numbered 0 to 3.
/// </summary>
public enum LoadingOperations
{
    Game,
    IntroAndLevel,
    Level,
    Unlock,
}
