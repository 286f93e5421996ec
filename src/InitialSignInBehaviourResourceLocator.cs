/*
 * Picks the sign-in behaviour; GetBehaviour returns a new social variant on each call.
 */
using UnityEngine;

class InitialSignInBehaviourResourceLocator
{
    public static InitialSignInBehaviour GetBehaviour()
    {
        return new InitialSignInBehaviourSocial();
    }
}
