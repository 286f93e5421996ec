/*
 * Advances the animator 1 s, then a random 0–2.5 s, so each instance starts at a different point
 * in its animation.
 */
using System;
using UnityEngine;

public class InitialSetupAnimationOffset : InitialEnemySetup
{
	private Animator m_pAnim;

	public InitialSetupAnimationOffset(Animator pAnim)
	{
		m_pAnim = pAnim;
	}

	public override void SetUp()
	{
		m_pAnim.Update(1);
		m_pAnim.Update(UnityEngine.Random.Range(0, 2.5f));
	}
}
