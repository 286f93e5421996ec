/*
 * Abstract rumble hook with a per-frame update, a castle-damage reaction and a teardown step.
 */
using UnityEngine;

public abstract class PlatformRumble
{
	protected PlatformRumble()
	{
	}

	public abstract void Update(float fDelta);

	public abstract void CastleAttacked (float fDamage);

	public abstract void OnDestroy();
}
