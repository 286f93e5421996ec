/*
 * Base for button animations: SetAnimation calls SetInitialState once, then Update runs every
 * frame and subclasses may raise OnComplete.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

public abstract class LevelSelectButtonAnimation
{
    protected Transform m_pButtonTrans;

    public Action OnComplete = () => {};

    public LevelSelectButtonAnimation(Transform pButtonTrans)
    {
        m_pButtonTrans = pButtonTrans;
    }

    public abstract void SetInitialState();

    public virtual void Update(float fDelta) {}
}
