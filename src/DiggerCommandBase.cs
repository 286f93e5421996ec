/*
 * Base for digger commands; both delegates start as empty lambdas, so commands can invoke them
 * with no subscriber, and message handling is optional.
 */
using UnityEngine;

public abstract class DiggerCommandBase
{
    public System.Action<int, string, Vector2> DamageWall = (a, b, d) => {};

    public System.Action CommandComplete = () => {};

    public abstract void Update(float fDeltaTime);

    public virtual void HandleMessage(string strMessage) { }
}
