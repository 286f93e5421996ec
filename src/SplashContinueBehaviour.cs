/*
 * Polled each frame by the wait-for-input command; TriggerContinue is a no-op until something
 * subscribes.
 */
using UnityEngine;

abstract class SplashContinueBehaviour
{
    public abstract void Update();
    public System.Action TriggerContinue = () => { };
}
