/// <summary>
/// Base for main-menu commands. It gives them callbacks to request section, tween, highlight and
/// back-button changes and to report completion, and each callback defaults to a no-op.
/// </summary>
public abstract class MainMenuCommand
{
    public System.Action<MainMenuController.Section> MoveToSection = (MainMenuController.Section a) => { };
    public System.Action<MainMenuTween> ChangeTween = (a) => { };
    public System.Action<LevelSelectMaintainHighlightBehaviour> ChangeHighlightBehaviour = (a) => { };
    public System.Action<BackButtonBehaviour> ChangeBackButtonBehaviour = (a) => { };

    public System.Action OnComplete = () => { };

    public abstract void Update(float fDelta);
}
