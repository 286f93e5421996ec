/// <summary>
/// Accepts presence strings and discards them without doing anything.
/// </summary>
internal class DummyPresenceReporter : PresenceReporter
{
    public override void ReportPresence(string strPresenceString)
    {
    }
}
