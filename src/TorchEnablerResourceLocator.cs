using UnityEngine;

// This little class is here so ResourceData doesn't have 18 million references to different implementations.
// This class should be the only one that needs to know about all platform specifc implementations
public class TorchEnablerResourceLocator
{
	public TorchEnablerResourceLocator() {}
	
	
	/// <summary>
	/// Always returns TorchEnableComplete; TorchEnableSimple is never handed out here.
	/// </summary>
	public static TorchEnabler GetEnabler()
	{
		return new TorchEnableComplete();
	}
}
