/*
 * Rumble implementation whose methods all do nothing; RumbleResourceLocator returns it.
 */
using UnityEngine;

public class RumbleDummy : PlatformRumble
{
	public RumbleDummy()
	{
	}

	public override void CastleAttacked (float fDamage)
	{
	}

	public override void Update(float fDelta)
	{
	}

	public override void OnDestroy()
	{
	}
}
