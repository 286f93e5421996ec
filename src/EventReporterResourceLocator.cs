/// <summary>
/// Returns a new event reporter that does nothing, each time it is called.
/// </summary>
public class EventReporterResourceLocator
{
    public static EventReporter GetReporter()
    {
        return (EventReporter)new DummyEventReporter();
    }
}
