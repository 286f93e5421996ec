/*
 * Base for troll commands. The controller calls Update each frame, forwards messages to
 * HandleMessage, and listens on DamageWall and CommandComplete, which start as no-ops.
 */
using UnityEngine;
using System;

public abstract class TrollCommandBase
{
    public Action<int, string, Vector2> DamageWall = new Action<int, string, Vector2>((int a, string b, Vector2 c) =>
        {
            /*Empty*/
        });
    public Action CommandComplete = new Action(() =>
        {
            /*Empty*/
        });

	public abstract void Update(float fDeltaTime);
    public abstract void ClearUp();

    public virtual void HandleMessage(string strMessage, string strParams)
    {
        /*Empty on purpose*/
    }
}
