/*
 * Platform setup whose SetUp does nothing, for platforms needing no startup configuration.
 */
using UnityEngine;

public class DummySetup : PlatformSetup
{
	public DummySetup()
	{
	}

	public override void SetUp()
	{
	}
}
