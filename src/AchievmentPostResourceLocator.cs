/*
 * Supplies the achievements post behaviour and always builds the Google Play Games one.
 */
using UnityEngine;

public class AchievmentPostResourceLocator
{
    public static AchievementPostBehaviour GetBehaviour()
    {
        return new AchievementPostGPGSBehaviour();
    }
}
