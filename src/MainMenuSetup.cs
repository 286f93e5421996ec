/// <summary>
/// Runs one-time startup in its constructor, initialising scene audio and the initial sign-in
/// behaviour. It reports completion on its first Update, because the owning screen hooks OnComplete
/// only after construction.
/// </summary>
public class MainMenuSetup : MainMenuCommand
{
    public MainMenuSetup()
    {
        SceneAudio.GetInstance().Init();
        InitialSignInBehaviour pInitialSignInBehaviour = InitialSignInBehaviourResourceLocator.GetBehaviour();
        pInitialSignInBehaviour.Execute();
    }

    public override void Update(float fDelta)
    {
        OnComplete();
    }

}
