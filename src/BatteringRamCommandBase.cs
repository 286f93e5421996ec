/*
 * Base class for ram commands. The owner subscribes to DamageWall and CommandComplete, calls Init,
 * then calls Update every frame. The default no-op delegates let a command raise them with no
 * subscribers.
 */
using UnityEngine;

public abstract class BatteringRamCommandBase
{
    public System.Action<int, string, Vector2> DamageWall = (a,b,c) => { };
    public System.Action CommandComplete = () => { };

    public abstract void Update(float fDeltaTime);

    public virtual void Init() { }

    public virtual void HandleMessage(string strMessage, object pParams) { }
}
