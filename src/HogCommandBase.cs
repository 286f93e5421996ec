/*
 * Contract for hog steps, like the executioner's but with a HogDamaged hook that does nothing by
 * default.
 */
using System;

public abstract class HogCommandBase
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

    public virtual void HogDamaged(int iDamage)
    {

    }
}
