/*
 * Abstract sink for achievement events; each subclass decides how a reported event is handled.
 */
using UnityEngine;

public abstract class EventReporter
{
    public abstract void ReportEvent(ExternalEventsController.AchievementEvent pEvent);
}
