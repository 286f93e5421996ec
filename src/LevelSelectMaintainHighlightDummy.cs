/// <summary>
/// Highlight upkeep that does nothing each frame.
/// </summary>
public class LevelSelectMaintainHighlightDummy : LevelSelectMaintainHighlightBehaviour
{
    public override void Update()
    {
    }
}
