/*
 * Base for loading-screen styles; both events start as no-ops, so they can be invoked without null
 * checks.
 */
using UnityEngine;

public abstract class LoadingScreenType
{
    public System.Action OnAnimationComplete = () => { };
    public System.Action OnComplete = () => { };

    public abstract void Show();
    public abstract void Hide();

    public abstract void OnProgress(float fProgress);
    public abstract void Update();
}
