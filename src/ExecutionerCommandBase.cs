/*
 * Contract for executioner steps. The controller subscribes to DamageWall and CommandComplete,
 * then calls Init, Update and HandleMessage; a step can always start unless it overrides
 * CanExecute.
 */
using System;

public abstract class ExecutionerCommandBase
{
    public Action<int, string, UnityEngine.Vector2> DamageWall = (a, b, d) => { };
    public Action CommandComplete = () => { };

    public abstract void Update(float fDeltaTime);

    public virtual void Init()
    {

    }

    public virtual void HandleMessage(string strMessage)
    {

    }

    public virtual bool CanExecute()
    {
        return true;
    }
}
