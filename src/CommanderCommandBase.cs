/*
 * Base for each commander step: Init once, Update per time step, and forwarded messages; the step
 * reports its end through CommandComplete.
 */
using System;
using UnityEngine;

public abstract class CommanderCommandBase
{
    public Action<int, string, Vector2> DamageWall = delegate { };
    public Action CommandComplete = delegate { };

    public abstract void Update(float fDeltaTime);

    public virtual void Init()
    {

    }

    public virtual void HandleMessage(string strMessage, object pParams)
    {

    }
}
