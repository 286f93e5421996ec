/// <summary>
/// Win-screen navigation that does nothing each frame.
/// </summary>
public class WinScreenNavigationDummy : WinScreenNavigation
{
	public override void Update(float fDelta)
	{
	}
}
