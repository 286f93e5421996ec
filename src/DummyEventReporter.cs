/// <summary>
/// Accepts achievement events and discards them; its method does nothing.
/// </summary>
internal class DummyEventReporter : EventReporter
{
    public override void ReportEvent(ExternalEventsController.AchievementEvent pEvent)
    {
    }
}
