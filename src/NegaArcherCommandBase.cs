/*
 * Base for the archer's step commands: the owner calls Update each frame, and a command reports
 * finishing through CommandComplete and castle damage through DamageWall.
 */
using System;
using UnityEngine;

public abstract class NegaArcherCommandBase
{
    public System.Action<int, string, Vector2> DamageWall = (a, b, d) => { };
    public System.Action CommandComplete = () => { };

    public abstract void Update(float fDeltaTime);

    protected NegaArcherCommandBase()
    {
    }

    public virtual void Init()
    { }

    public virtual void HandleMessage( string strMessage )
    { }
};
