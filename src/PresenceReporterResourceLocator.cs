/// <summary>
/// Returns a new presence reporter that does nothing, each time it is called.
/// </summary>
public class PresenceReporterResourceLocator
{
    public static PresenceReporter GetReporter()
    {
        return (PresenceReporter)new DummyPresenceReporter();
    }
}
