/*
 * Hands out a new change-user behaviour on each call, here the dummy.
 */
using UnityEngine;

class ChangeUserBehaviourResourceLocator
{
    public static ChangeUserBehaviour GetBehaviour()
    {
        return new DummyChangeUserBehaviour();
    }
}
