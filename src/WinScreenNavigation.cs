/// <summary>
/// Base for win-screen navigation strategies, driven by a per-frame Update with the frame delta.
/// </summary>
public abstract class WinScreenNavigation
{
	public abstract void Update(float fDelta);
}
