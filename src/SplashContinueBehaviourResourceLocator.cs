/*
 * Chooses the continue behaviour; every call returns a new any-key behaviour.
 */
using UnityEngine;

class SplashContinueBehaviourResourceLocator
{
    public static SplashContinueBehaviour GetBehaviour()
    {
        return new SplashAnyKeyContinueBehaviour();
    }
}
