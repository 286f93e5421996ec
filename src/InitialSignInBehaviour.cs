/// <summary>
/// Abstract sign-in action; each subclass supplies its work through Execute.
/// </summary>
abstract class InitialSignInBehaviour
{
    public abstract void Execute();
}
