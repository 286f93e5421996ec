/*
 * Base for menu scroll tweens. Update is required, Cancel and Init default to doing nothing, and
 * OnComplete starts empty.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class MainMenuTween
{
    public System.Action OnComplete = () => { };

    public abstract void Update();

    public virtual void Cancel()
    {
    }

    public virtual void Init()
    {
    }
}
