/*
 * Base for the in-game weapon bar. It finds its bar object by path under the object named "UI",
 * and picks weapons by walking the current level's name-to-enabled dictionary in enumeration
 * order, skipping disabled entries and names containing "Upgrade". ChangeWeapon applies a weapon
 * only if its entry is enabled, then raises OnWeaponChanged so subclasses can refresh. The bar
 * shows only when more than one entry is enabled, and the locator always builds the select-style
 * bar.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class UIComponentWeaponBar : UIComponent
{
    protected IWeaponEquipper m_pPlayer;
    protected LevelData.Level m_pCurrentLevel;
    protected Transform m_pBarUI;

    /// <summary>
    /// Starts as an empty delegate so ChangeWeapon can raise it with no subscribers.
    /// </summary>
    protected Action<WeaponTypes> OnWeaponChanged = delegate {};

	public UIComponentWeaponBar(IWeaponEquipper pPlayer, LevelData.Level pCurrentLevel, string strBarPath)
    {
        m_pPlayer = pPlayer;
        m_pCurrentLevel = pCurrentLevel;
        m_pBarUI = GetBarUI(strBarPath);
    }

    private Transform GetBarUI(string strPath)
    {
        // UIController renames its canvas to "UI" in Awake, so bars must be built after that.
        GameObject UI = GameObject.Find("UI");
        return UI.transform.FindChild(strPath);
    }

    protected bool ShouldBeActive()
    {
        int iEnabledCount = 0;
        var dictWeapons = GetEnabledWeapons();
        foreach(bool bEnabled in dictWeapons.Values)
        {
            if(bEnabled)
            {
                iEnabledCount++;
            }
        }
        // Counts every true entry, including "Upgrade" ones. For example, Arrow true and
        // ArrowAltFire false gives 1, so the bar stays hidden.
        return iEnabledCount > 1;
    }

    protected Dictionary<string, bool> GetEnabledWeapons()
    {
        return m_pCurrentLevel.pEnabledWeapons;
    }

    public void CycleWeapon()
    {
        // Starts from the pending weapon, so several cycles in a row advance from the last pick
        // rather than from the equipped one.
        WeaponTypes eWeapon = m_pPlayer.GetPendingWeapon();
        var dictWeapons = GetEnabledWeapons();
        ChangeWeapon(GetNextEnabledWeaponAfter(eWeapon, dictWeapons));
    }

    protected void ChangeWeapon(WeaponTypes eWeapon)
    {
        var dictWeapons = GetEnabledWeapons();
        // The indexer throws if the weapon's name is not a key.
        if (dictWeapons[eWeapon.ToString()])
        {
            m_pPlayer.SetWeapon(eWeapon);
            OnWeaponChanged(eWeapon);
        }
    }

    /// <summary>
    /// Returns the first enabled, equippable entry after eWeapon's key, else wraps to the first
    /// such entry, else Arrow. With Arrow, ArrowAltFire and an Upgrade entry all enabled, asking
    /// after ArrowAltFire wraps to Arrow.
    /// </summary>
    protected WeaponTypes GetNextEnabledWeaponAfter(WeaponTypes eWeapon, Dictionary<string, bool> pEnabledWeapons)
    {
        bool bGetNext = false;
        foreach (KeyValuePair<string, bool> weaponEnabled in pEnabledWeapons)
        {
            if(weaponEnabled.Key == eWeapon.ToString())
            {
                bGetNext = true;
            }
            else if(bGetNext && weaponEnabled.Value && IsWeaponEquippable(weaponEnabled.Key))
            {
                return (WeaponTypes) Enum.Parse(typeof(WeaponTypes), weaponEnabled.Key);
            }
        }
        foreach (KeyValuePair<string, bool> weaponEnabled in pEnabledWeapons)
        {
            if (weaponEnabled.Value && IsWeaponEquippable(weaponEnabled.Key))
            {
                return (WeaponTypes)Enum.Parse(typeof(WeaponTypes), weaponEnabled.Key);
            }
        }
        return WeaponTypes.Arrow;
    }

    private bool IsWeaponEquippable(string strWeapon)
    {
        return !strWeapon.Contains("Upgrade");
    }

    /// <summary>
    /// Remembers the last enabled entry seen before eWeapon's key. If eWeapon is first or absent,
    /// the second loop wraps to the last enabled, equippable entry.
    /// </summary>
    protected WeaponTypes GetPreviousEnabledWeapon(WeaponTypes eWeapon, Dictionary<string, bool> pEnabledWeapons)
    {
        WeaponTypes eNext = WeaponTypes.Arrow;
        bool bEnableLast = false;
        foreach(KeyValuePair<string, bool> weaponEnabled in pEnabledWeapons)
        {
            if (weaponEnabled.Key == eWeapon.ToString() && bEnableLast && IsWeaponEquippable(eNext.ToString()))
            {
                return eNext;
            }
            else if(weaponEnabled.Value)
            {
                eNext = (WeaponTypes) Enum.Parse(typeof(WeaponTypes), weaponEnabled.Key);
                bEnableLast = true;
            }
        }
        foreach (KeyValuePair<string, bool> weaponEnabled in pEnabledWeapons)
        {
            if (weaponEnabled.Value && IsWeaponEquippable(weaponEnabled.Key))
            {
                eNext = (WeaponTypes)Enum.Parse(typeof(WeaponTypes), weaponEnabled.Key);
            }
        }
        return eNext;
    }

    /// <summary>
    /// Never hides the bar; call DisableBar for that.
    /// </summary>
    public void TryEnableBar()
    {
        if (ShouldBeActive())
        {
            m_pBarUI.gameObject.SetActive(true);
        }
    }

    public void DisableBar()
    {
        m_pBarUI.gameObject.SetActive(false);
    }

    public bool IsActive()
    {
        return m_pBarUI.gameObject.activeSelf;
    }
}

public class UIComponentWeaponBarResourceLocator
{
    public static UIComponentWeaponBar GetWeaponBar(IWeaponEquipper pPlayer, LevelData.Level pCurrentLevel)
    {
        return new UIComponentWeaponBarSelect(pPlayer, pCurrentLevel);
    }
}
