/// <summary>
/// Three tutorial replay rules; Replayable is 0 and so is the default value.
/// </summary>
public enum TutorialType
{
    Replayable,
    ReplayableOnSceneChange,
    NotReplayable,
}
