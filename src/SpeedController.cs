/*
 * Combines named speed multipliers into a movement speed and an animator speed. Each modifier has
 * an ID, a value and a list of objects holding it, and it stays in effect until every holder
 * removes it. A recompute multiplies all the values for movement and only the animator-flagged
 * ones for the animator. It then writes the animator speed and raises OnSpeedChanged with that
 * speed. Pause forces movement and animator speed to zero until it is resumed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class SpeedController
{
    public Action<float> OnSpeedChanged = (float a) => {};

    private class SpeedModifier
    {
        public string strID;
        public float fModifier;
        public bool bIncludeAnimator;
        public List<Transform> pSpeedModifierObjects;
    }

    private Animator m_pAnimator;
    private List<SpeedModifier> m_pModifiers;
    float m_fSpeed;
    bool m_bPaused;
	
	public SpeedController(Animator pAnimator)
	{
        m_pAnimator = pAnimator;
        m_pModifiers = new List<SpeedModifier>();
        // With no modifiers the speed starts at 1; OnSpeedChanged is still the no-op default here.
        UpdateAnimatorSpeed();
	}

    public void AddModifier(string strID, float fVal, Transform pSpeedModifierObject, bool bIncludeAnimator)
    {
        // For an existing ID, the latest caller's value and animator flag replace the old ones,
        // and the holder is added only once.
        foreach (SpeedModifier pModifier in m_pModifiers)
        {
            if (pModifier.strID == strID)
            {
                pModifier.fModifier = fVal;
                pModifier.bIncludeAnimator = bIncludeAnimator;
                if (!pModifier.pSpeedModifierObjects.Contains(pSpeedModifierObject))
                {
                    pModifier.pSpeedModifierObjects.Add(pSpeedModifierObject);
                }

                UpdateAnimatorSpeed();
                return;
            }
        }

        SpeedModifier newMod = new SpeedModifier();
        newMod.strID = strID;
        newMod.fModifier = fVal;
        newMod.bIncludeAnimator = bIncludeAnimator;
        newMod.pSpeedModifierObjects = new List<Transform>();
        newMod.pSpeedModifierObjects.Add(pSpeedModifierObject);
        m_pModifiers.Add(newMod);
        UpdateAnimatorSpeed();
    }

    public void RemoveModifier(string strID, Transform pSpeedModifierObject)
    {
        foreach (SpeedModifier pModifier in m_pModifiers)
        {
            if (pModifier.strID == strID)
            {
                // Only the first modifier with the ID is used. The speed is recomputed only when
                // its last holder leaves, since values are unchanged otherwise. An unknown ID does
                // nothing.
                pModifier.pSpeedModifierObjects.Remove(pSpeedModifierObject);
                if (pModifier.pSpeedModifierObjects.Count == 0)
                {
                    m_pModifiers.Remove(pModifier);
                    UpdateAnimatorSpeed();
                }
                // Breaking right after removing keeps the foreach from advancing over the modified
                // list.
                break;
            }
        }
    }
	
	public float GetUpdateSpeed()
	{
		return m_fSpeed;
	}

    private void UpdateAnimatorSpeed()
    {
        // While paused nothing is recomputed; Pause(false) later applies all modifier changes made
        // during the pause.
        if (m_bPaused)
        {
            return;
        }
        // E.g. modifiers 0.5 with the animator flag and 2 without give a movement speed of 1.0 and
        // an animator speed of 0.5.
        float fSpeed = 1.0f;
        float fAnimSpeed = 1.0f;
        foreach (SpeedModifier pModifier in m_pModifiers)
        {
            fSpeed *= pModifier.fModifier;
            if (pModifier.bIncludeAnimator)
            {
                fAnimSpeed *= pModifier.fModifier;
            }
        }

		m_fSpeed = fSpeed;
        if (m_pAnimator != null)
        {
            m_pAnimator.speed = fAnimSpeed;
        }

		OnSpeedChanged(fAnimSpeed);
    }
	
	public void Pause(bool bPause)
	{
		m_bPaused = bPause;
		if (bPause)
		{
			// No OnSpeedChanged is raised here, so listeners are not told of the zero.
			m_fSpeed = 0;
            if (m_pAnimator != null)
            {
                m_pAnimator.speed = m_fSpeed;
            }
		}
		else
		{
			UpdateAnimatorSpeed();
		}
	}

    public SpeedController CopyWithAnimator(Animator pAnim)
    {
        // The initializer runs after the constructor, so the copy's animator gets speed 1 while
        // m_fSpeed takes the source's value. Both controllers share one modifier list, so changes
        // through either affect both, but each recomputes only its own speed.
        return new SpeedController(pAnim)
        {
            m_pModifiers = this.m_pModifiers,
            m_fSpeed = this.m_fSpeed,
        };
    }
}
