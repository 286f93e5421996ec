/// <summary>
/// Does nothing each frame, so the credits screen gets no navigation.
/// </summary>
public class CreditsScreenNavigationDummy : CreditsScreenNavigation
{
	public override void Update(float fDelta)
	{
	}
}
