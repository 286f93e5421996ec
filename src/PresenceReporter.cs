/// <summary>
/// Base type for anything that publishes a presence string.
/// </summary>
public abstract class PresenceReporter
{
    public abstract void ReportPresence(string strPresenceString);
}
