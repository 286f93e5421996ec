/*
 * Continues whenever a key is held; Input.anyKey stays true on every frame while held, so
 * TriggerContinue can fire repeatedly.
 */
using UnityEngine;

class SplashAnyKeyContinueBehaviour : SplashContinueBehaviour
{
    public override void Update()
    {
        if (Input.anyKey)
        {
            TriggerContinue();
        }
    }
}
