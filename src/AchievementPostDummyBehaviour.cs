/*
 * Achievements post behaviour in which both click and teardown do nothing.
 */
using UnityEngine;

public class AchievementPostDummyBehaviour : AchievementPostBehaviour
{
    public AchievementPostDummyBehaviour()
    {

    }

    public override void OnClick()
    {

    }

    public override void OnDestroy()
    {

    }
}
