/*
 * Platform setup that asks Unity to target 60 frames per second.
 */
using UnityEngine;

public class iOSSetup : PlatformSetup
{
	public iOSSetup()
	{
	}

	public override void SetUp()
	{
		Application.targetFrameRate = 60;
	}

}
