using UnityEngine;
using System;

/// <summary>
/// Base class for the King's command components
/// </summary>
public abstract class KingCommandComponent
{
    protected KingCommandBase m_pCurrentCommand; //The current command being executed
    protected int m_iPatternIndex;               //The index being used to find the current pattern
    protected int m_iCommandIndex;               //The index being used to find the current command order

    //Callback for requesting the wall is damaged
    public Action<int, string, Vector2> HitCastleWall = delegate { };

    /// <summary>
    /// Switches to a new command
    /// </summary>
    /// <param name="pNewCommand">The new command to switch to</param>
    protected void SwitchCommand(KingCommandBase pNewCommand)
    {
        // The new command's completion calls back here, which is what drives the command chain.
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;
        m_pCurrentCommand = pNewCommand;
    }

    /// <summary>
    /// Handles a message; mainly used for forcing a state to end (e.g on death of enemy)
    /// </summary>
    /// <param name="strMessageType">Message being sent to current state</param>
    /// <param name="pParams">Optional parameters to start of command</param>
    public void HandleMessage(string strMessageType, object pParams)
    {
        // This assumes a command has already been created; both subclass constructors make one.
        m_pCurrentCommand.HandleMessage(strMessageType, pParams);
    }

    /// <summary>
    /// Updates the component
    /// </summary>
    /// <param name="fDelta"></param>
    public void Update(float fDelta)
    {
        // fDelta has already been scaled by the caller, so commands run faster at higher speed
        // boosts.
        m_pCurrentCommand.Update(fDelta);
    }

    //Increases the command index
    public abstract void IncreaseCommandIndex();

    //Called when a command finishes being executed
    public abstract void CommandComplete();
}
