using UnityEngine;

/// <summary>
/// Provides the correct star info component to use on the different platforms.
/// </summary>
public class UIStarInputResourceLocator
{
	/// <summary>
	/// Default constructor
	/// </summary>
	public UIStarInputResourceLocator()
	{}

	/// <summary>
	/// Returns the appopriate star info input component
	/// </summary>
	/// <returns>The star info input component</returns>
	public static UIStarInfoInput GetInput()
	{
		// Always returns the dummy input for every platform.
		return new UIStarInfoInputDummy();
	}
}
