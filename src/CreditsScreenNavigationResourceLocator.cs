public class CreditsScreenNavigationResourceLocator
{
	public static CreditsScreenNavigation GetNavigation(CreditScreenController pCreditScreen)
	{
		// Always the no-op version; the argument is unused.
		return new CreditsScreenNavigationDummy();
	}
}
