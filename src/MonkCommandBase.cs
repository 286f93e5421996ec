/*
 * Base for the monk's step-by-step behaviours: the owner calls Update each frame, forwards string
 * messages to HandleMessage and listens on CommandComplete to move on.
 */
using UnityEngine;

public abstract class MonkCommandBase
{
    // *********************************************************
    public System.Action CommandComplete = delegate {};
    // *********************************************************
    // *********************************************************
    // *********************************************************
    public abstract void Update(float fDeltaTime);
    // *********************************************************
    public virtual void HandleMessage(string strMessage)
    {
    }
}
