using UnityEngine;

/// <summary>
/// Any UI components should derive from this base class - unlimited tweek these component 
/// to be more in line with the prefabs approach and not modify game 
/// (game modification done in SetTrigger in SignBoards)
/// </summary>
public abstract class UIComponent
{
	public abstract void Update(float fDelta);

	/// <summary>
	/// Only needed when dealing with invokes and delegates
	/// </summary>
	public virtual void OnHide()
	{}
}
