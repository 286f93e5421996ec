using UnityEngine;

public class CreditsScreenNavigationResourceLocator
{
	public static CreditsScreenNavigation GetNavigation(MonoBehaviour pCreditScreen)
	{
		// Always the no-op version; the argument is unused.
		return new CreditsScreenNavigationDummy();
	}
}
