/// <summary>
/// Sign-in variant whose Execute does nothing, so no sign-in happens.
/// </summary>
class InitialSignInBehaviourDummy : InitialSignInBehaviour
{
    public override void Execute()
    {
    }
}
