using UnityEngine;

// This little class is here so ResourceData doesn't have 18 million references to different implementations.
// This class should be the only one that needs to know about all platform specifc implementations
public class PlatformSetupResourceLocator
{
	public PlatformSetupResourceLocator() {}

	
	/// <summary>
	/// Always returns DummySetup, so iOSSetup is not used from here.
	/// </summary>
	public static PlatformSetup GetSetup()
	{
		return new DummySetup();
	}
}
