/*
 * Hands out a new Google Play achievement reporter on every call.
 */
using UnityEngine;

public class AchievementReporterResourceLocator
{
    public static AchievementReporter GetReporter()
    {
        return (AchievementReporter)new GooglePlayAchievementReporter();
    }
}
