/*
 * Tracks armour and health for one troll body part, which may span several animators and is
 * matched by collider name. TrollColliders sends a weapon hit here after DoesCollide finds the
 * part. HandleCollision drains armour first, then health, and drives the part's animators. It
 * reports through three delegates that TrollColliders subscribes to.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TrollBodyPart
{
    private List<Animator>  m_pAnimators;
    private List<string>	m_pColliderNames;
	private float			m_fArmourHealth;
	private float			m_fBodyPartHealth;
    /// <summary>
    /// Each delegate starts as a no-op lambda, so Invoke works before any listener is attached.
    /// </summary>
    public Action<Weapon, WeaponTypes> TrollDamaged = new Action<Weapon, WeaponTypes>((Weapon a, WeaponTypes b) =>
        {
            /*Empty*/
        });
    public Action<float, float> TrollAttackedOrDamaged = new Action<float, float>((float a, float b) =>
        {
            /*Empty*/
        });
    public Action AnimRestartNeeded = new Action(() =>
        {
            /*Empty*/
        });

    public TrollBodyPart(List<Animator> pAnimators, List<string> pColliderNames, float fArmourHealth, float fBodyPartHealth)
    {
        m_pAnimators        = pAnimators;
        m_pColliderNames    = pColliderNames;
		m_fArmourHealth		= fArmourHealth;
		m_fBodyPartHealth	= fBodyPartHealth;
    }

    public bool DoesCollide(string strColliderName)
    {
        foreach (string strName in m_pColliderNames)
        {
            if (strName == strColliderName)
                return true;
        }

        return false;
    }

	public void HandleCollision(string strColliderName, Weapon pWeapon, WeaponTypes eWeaponType)
	{
        float fDamage = pWeapon.GetStatistic(WeaponStats.Damage);
		// Only spears wear armour down; other weapons do nothing while armour remains. Damage past
		// zero is not carried into health: armour at 70 hit by a spear for 100 ends at -30, and
		// health is unchanged.
		if (m_fArmourHealth > 0)
		{
            if (eWeaponType == WeaponTypes.Spear)
            {
                m_fArmourHealth -= fDamage;
                if (m_fArmourHealth <= 0)
                    UpdateAnimators("bBreak", true, false);

                UpdateAnimators("Hit", false, true);

                TrollAttackedOrDamaged.Invoke(fDamage, 0);
            }
            /* Ignore */
		}
		else if (m_fBodyPartHealth > 0)
		{
			// Armour is gone here, so any weapon type lowers health. Reaching zero sets bDead and
			// asks the owner to restart dead animations.
			m_fBodyPartHealth -= fDamage;

			if (m_fBodyPartHealth <= 0)
            {
                UpdateAnimators("bDead", true, false);
                AnimRestartNeeded.Invoke();
            }
            TrollDamaged.Invoke(pWeapon, eWeaponType);

            UpdateAnimators("Hit", false, true);
            TrollAttackedOrDamaged.Invoke(0, fDamage);
		}
        else
        {
            // A part with no armour or health left still reports the hit, so the active command
            // keeps counting damage.
            TrollAttackedOrDamaged.Invoke(0, fDamage);
        }
	}

    private void UpdateAnimators(string strVar, bool bVal, bool bTrigger)
    {
        foreach (Animator pAnim in m_pAnimators)
        {
            // A disabled animator is switched on before the parameter is set.
            if (pAnim.enabled == false)
                pAnim.enabled = true;

            if (bTrigger)
                pAnim.SetTrigger(strVar);
            else
                pAnim.SetBool(strVar, bVal);
        }
    }

    public void ResetAnimations()
    {
        // Only parts already at zero health replay their dead state. The owner calls this on every
        // part after any one of them dies.
        if (m_fBodyPartHealth <= 0)
        {
            foreach (Animator pAnim in m_pAnimators)
            {
                pAnim.SetTrigger("RestartDead");
            }
        }
    }
}
