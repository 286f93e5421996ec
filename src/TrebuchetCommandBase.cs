/*-- Used for each command and it uses messaging to communicate to other commands in a pattern --*/
using UnityEngine;


/// <summary>
/// Base class for one step of a trebuchet pattern. The controller drives each step through Update
/// and HandleMessage.
/// </summary>
public abstract class TrebuchetCommandBase {

    /// <summary>
    /// Raised when the command wants a stone launched.
    /// </summary>
    public System.Action Fire = () => {};

    /// <summary>
    /// Raised to let the controller move on to the next command.
    /// </summary>
    public System.Action CommandComplete = () => {};


    //Called when command is first assigned to the controller
    public virtual void Init()
    {

    }

    public abstract void Update(float fDeltaTime);

    public virtual void HandleMessage(string strMessage, object pParams)
    {

    }
}
