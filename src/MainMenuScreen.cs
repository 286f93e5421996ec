/*
 * Base for the menu sections: each one gets the canvas, must implement Activate and Update, and
 * talks to its owner through four delegates.
 */
using UnityEngine;

public abstract class MainMenuScreen
{
    protected Transform m_pCanvas;

    /// <summary>
    /// Every delegate starts as an empty lambda, so a screen can invoke it before anything
    /// subscribes.
    /// </summary>
    public System.Action<MainMenuController.Section> MoveToSection = (MainMenuController.Section a) => { };
    public System.Action<MainMenuTween> ChangeTween = (MainMenuTween a) => { };
    public System.Action<LevelSelectMaintainHighlightBehaviour> ChangeHighlightBehaviour = (LevelSelectMaintainHighlightBehaviour a) => { };
    public System.Action<BackButtonBehaviour> ChangeBackButtonBehaviour = (BackButtonBehaviour a) => { };

    public MainMenuScreen(Transform pCanvas)
    {
        m_pCanvas = pCanvas;
    }

    public abstract void Activate();
    public abstract void Update(float fDelta);

    public virtual float GetPosition() { return 0.0f; }
    /// <summary>
    /// By default a screen's position is 0 and the controller scrolls there on activation, unless a
    /// subclass overrides these.
    /// </summary>
    public virtual bool MoveToOnActivate() { return true; }
    public virtual void ForceSetup() {}
    public virtual void OnDestroy() {}
}
