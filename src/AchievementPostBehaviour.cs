/*
 * Defines the achievements post's click action and its teardown hook.
 */
using UnityEngine;

public abstract class AchievementPostBehaviour
{
    public abstract void OnClick();
    public abstract void OnDestroy();
}
