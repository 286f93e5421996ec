/*
 * Change-user behaviour whose ChangeUser has an empty body, so it does nothing.
 */
using UnityEngine;

class DummyChangeUserBehaviour : ChangeUserBehaviour
{
    
    public DummyChangeUserBehaviour()
    {

    }

    public override void ChangeUser()
    {
        
    }
}
