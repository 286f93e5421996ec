/*
 * Passes every 2D trigger entry to OnTrigger, which does nothing by default.
 */
using System;
using UnityEngine;

public class EnemyColliderListener : MonoBehaviour
{
	public Action<Collider2D> OnTrigger = (a) => {};

	protected void OnTriggerEnter2D(Collider2D other)
	{
		OnTrigger(other);
	}
}
