/*
 * Abstract action that runs when the player asks to switch user.
 */
using UnityEngine;

abstract class ChangeUserBehaviour
{
    public abstract void ChangeUser();    
}
