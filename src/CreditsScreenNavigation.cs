/// <summary>
/// Per-frame navigation hook for the credits screen.
/// </summary>
public abstract class CreditsScreenNavigation
{
	public abstract void Update(float fDelta);
}
