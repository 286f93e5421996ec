using UnityEngine;

/// <summary>
/// Base class for all toggle star info input components.
/// </summary>
public abstract class UIStarInfoInput
{
	/// <summary>
	/// Starts with a no-op so Invoke never hits a null delegate.
	/// </summary>
	public System.Action		Toggle = () => {};
	public abstract void		Update(float fDelta);
}
