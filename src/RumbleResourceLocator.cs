using UnityEngine;

// This little class is here so ResourceData doesn't have 18 million references to different implementations.
// This class should be the only one that needs to know about all platform specifc implementations
public class RumbleResourceLocator
{
	public RumbleResourceLocator() {}
	
	
	/// <summary>
	/// Always returns the dummy, so rumble calls currently have no effect.
	/// </summary>
	public static PlatformRumble GetRumble()
	{
		return new RumbleDummy();
	}
}
