/*
 * Turns string messages into peasant idle or walk behaviour. "Idle" sets the idle flag, adds a
 * zero "Idle" speed modifier and starts a random animation offset; "Walk" clears the flag and
 * removes that modifier. Any other message is ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PeasantMessageHandler
{
    private Transform m_pTransform;
    private Animator m_pAnimator;
    private SpeedController m_pSpeed;

    public PeasantMessageHandler(Transform pTransform, Animator pAnimator, SpeedController pSpeed)
	{
		m_pTransform = pTransform;
		m_pAnimator = pAnimator;
        m_pSpeed = pSpeed;
	}

    public void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case "Idle":
                m_pAnimator.SetBool("bIdle", true);
                // A multiplier of 0 stops movement, but with the animator flag false the idle
                // animation keeps playing.
                m_pSpeed.AddModifier("Idle", 0.0f, m_pTransform, false);
                // The coroutine runs on the first MonoBehaviour found on the animator's object,
                // which must exist.
                m_pAnimator.GetComponent<MonoBehaviour>().StartCoroutine(AnimatorOffset(18.0f));
                break;
            case "Walk":
                m_pAnimator.SetBool("bIdle", false);
                m_pSpeed.RemoveModifier("Idle", m_pTransform);
                break;
        }
    }

    private IEnumerator AnimatorOffset(float fAnimLength)
    {
        // Waits one frame, then advances the animator by a random 0–18 s.
        yield return null;
        float fRand = UnityEngine.Random.Range(0.0f, fAnimLength);
        m_pAnimator.Update(fRand);
    }
}
