/*
 * Polls on a coroutine hosted by the given MonoBehaviour every TIME_BETWEEN_CHECKS seconds;
 * subclasses override UpdateConnectedState to set the flag that IsControllerConnected reads, and
 * the base version leaves it false.
 */
using System;
using System.Collections;
using UnityEngine;

public class ControllerConnectionState  
{
	private const float TIME_BETWEEN_CHECKS = 2;

	public Action OnControllerConnected = delegate{};
	public Action OnControllerDisconnected = delegate{};

	protected bool m_bControllerConnected;

	public ControllerConnectionState(MonoBehaviour pGO)
	{
		// The coroutine runs up to its first yield right here, so the first check happens inside
		// this constructor, before any subclass constructor body.
		pGO.StartCoroutine(PeriodicallyCheckConnected());
	}

	private IEnumerator PeriodicallyCheckConnected()
	{
		while(true)
		{
			UpdateConnectedState();

			yield return new WaitForSeconds(TIME_BETWEEN_CHECKS);
		}
	}

	public bool IsControllerConnected()
	{
		return m_bControllerConnected;
	}

	protected virtual void UpdateConnectedState()
	{

	}
}
