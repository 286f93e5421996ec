/*
 * Abstract platform startup step; subclasses put their configuration in SetUp.
 */
using UnityEngine;

public abstract class PlatformSetup
{
	protected PlatformSetup()
	{
	}

	public abstract void SetUp();
}
