/*
 * Strategy that turns on the platform-specific part of a UI hierarchy.
 */
using UnityEngine;

public abstract class UIPlatformSwitch
{
	public abstract void EnableUI();
}
