/*
 * Locked state with no visual setup; each Update call raises OnComplete again, so listeners hear
 * it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectButtonLockedAnimation : LevelSelectButtonAnimation
{
    public LevelSelectButtonLockedAnimation(Transform pButtonTrans) : base(pButtonTrans)
    {
    }

    public override void SetInitialState()
    {

    }

    public override void Update(float fDelta)
    {
        OnComplete();
    }
}
