/*
 * Signs in by finding the Persist object and calling SignIn on its SocialFeatures component.
 */
using UnityEngine;

class InitialSignInBehaviourSocial : InitialSignInBehaviour
{
    public override void Execute()
    {
        SocialFeatures pPersistgos = GameObject.Find("Persist").GetComponent<SocialFeatures>();
        pPersistgos.SignIn();
    }
}
