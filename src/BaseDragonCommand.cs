/*
 * Base for dragon commands, which advance each frame, react to damage and messages, and report
 * wall damage and completion through delegates.
 */
using UnityEngine;

public abstract class BaseDragonCommand
{
    public System.Action<int, string, Vector2> DamageWall = (a, b, d) => {};
    public System.Action CommandComplete = () => { };

    public abstract void Update(float fDeltaTime);
    public abstract void DragonDamaged(int DamageAmount);
    public abstract void HandleMessage(string strMessageType);
}
