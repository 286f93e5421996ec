/*
 * Treats any touch present during the frame as input activity, even a stationary finger; Reset
 * clears the flag until the next Update.
 */
using UnityEngine;

public class ToucnInputManipulator : InputManipulator
{
	private bool m_bInputMovedThisFrame;

	public override void Update()
	{
		if (Input.touches.Length > 0)
		{
			this.m_bInputMovedThisFrame = true;
		}
		else
		{
			this.m_bInputMovedThisFrame = false;
		}
	}

	public override bool HasInputMovedRecently()
	{
		return this.m_bInputMovedThisFrame;
	}

	public override void Reset()
	{
		this.m_bInputMovedThisFrame = false;
	}
}
