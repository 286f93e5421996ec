/*
 * Weapon bar with one button per enabled weapon, each a child of the bar named after its enum
 * value. A click calls ChangeWeapon for that weapon, and OnWeaponChanged then gives the chosen
 * button the highlighted bubble and every other enabled button the plain one. On setup the
 * highlight starts on Arrow if the level enables it, otherwise on ArrowAltFire, without changing
 * the player's weapon.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class UIComponentWeaponBarSelect : UIComponentWeaponBar
{
    private Sprite m_pWeaponBubble;
    private Sprite m_pWeaponBubbleHighlight;

    private UIComponentWeaponBarInput m_pInput;
    
	public UIComponentWeaponBarSelect(IWeaponEquipper pPlayer, LevelData.Level pCurrentLevel) : base(pPlayer, pCurrentLevel, "UIContainer/BottomMidUI/WeaponBarSelect")
    {
        // Subscribed before setup so every later weapon change refreshes the highlights.
        OnWeaponChanged += EnableOtherButtonsOnClick;
        SetUpAndEnableUI();
    }

    private void SetUpAndEnableUI()
    {
        // Loaded first because SelectDefaultWeapon, at the end of setup, assigns these sprites.
        m_pWeaponBubble = HelperFuncs.GetSpriteInSpriteSheet("InGameUI", "WeaponSelect");
        m_pWeaponBubbleHighlight = HelperFuncs.GetSpriteInSpriteSheet("InGameUI", "WeaponSelectHighlighted");

        TryEnableBar();

        m_pInput = UIComponentWeaponBarInputResourceLocator.GetInput(m_pBarUI);
        m_pInput.ChangeWeapon += ChangeWeapon;
        m_pInput.CycleWeapon += CycleWeapon;

        foreach (WeaponTypes eWeapon in System.Enum.GetValues(typeof(WeaponTypes)))
        {
            Transform pWeaponButton = m_pBarUI.FindChild(eWeapon.ToString());
            if (WeaponButtonExistsAndShouldBeActive(pWeaponButton, eWeapon))
            {
                // Copied to a local so each click listener keeps its own weapon rather than
                // sharing the loop variable.
                WeaponTypes eActiveWeapon = eWeapon;
                Button pButton = pWeaponButton.GetComponent<Button>();
                pButton.onClick.AddListener(() => ChangeWeapon(eActiveWeapon));
            }
        }

        SelectDefaultWeapon();
    }

    private void SelectDefaultWeapon()
    {
        // The indexer throws if the level has no Arrow entry.
        if(m_pCurrentLevel.pEnabledWeapons[WeaponTypes.Arrow.ToString()])
        {
            EnableOtherButtonsOnClick(WeaponTypes.Arrow);
        }
        else
        {
            EnableOtherButtonsOnClick(WeaponTypes.ArrowAltFire);
        }
    }
    
    private bool WeaponButtonExistsAndShouldBeActive(Transform pWeaponButton, WeaponTypes eWeapon)
    {
        // Unity's implicit bool conversion handles a missing child, and ContainsKey guards the
        // indexer that follows.
        return pWeaponButton
            && m_pCurrentLevel.pEnabledWeapons.ContainsKey(eWeapon.ToString())
            && m_pCurrentLevel.pEnabledWeapons[eWeapon.ToString()];
    }

    public override void Update(float fDelta)
    {
        m_pInput.Update(fDelta);
    }

    private void EnableOtherButtonsOnClick(WeaponTypes eClickedWeapon)
    {
        foreach (WeaponTypes eWeapon in System.Enum.GetValues(typeof(WeaponTypes)))
        {
            Transform pWeaponButton = m_pBarUI.FindChild(eWeapon.ToString());
            if(WeaponButtonExistsAndShouldBeActive(pWeaponButton, eWeapon))
            {
                // Buttons for disabled weapons are not touched here, so they keep whatever active
                // state the prefab gives them.
                pWeaponButton.gameObject.SetActive(true);
                if(eWeapon == eClickedWeapon)
                {
                    EnableHighlight(pWeaponButton, true);
                } else
                {
                    EnableHighlight(pWeaponButton, false);
                }
            }
        }
    }

    private void EnableHighlight(Transform pButton, bool bEnable)
    {
        if(bEnable)
        {
            pButton.GetComponent<Image>().sprite = m_pWeaponBubbleHighlight;
        } else
        {
            pButton.GetComponent<Image>().sprite = m_pWeaponBubble;
        }
    }

    private WeaponTypes ToggleAltWeapon(WeaponTypes eToggleWeapon)
    {
        // Finds the next enum value sharing the name before "Alt", in enum order with wraparound.
        // For ArrowAltFire the base is Arrow; if Arrow and ArrowAltFire are the only names
        // containing it, index (1 + 1) % 2 = 0 returns Arrow.
        string strBaseWep = eToggleWeapon.ToString().Split(new string[] { "Alt" }, StringSplitOptions.None)[0];
        List<WeaponTypes> lstWeapons = new List<WeaponTypes>();
        
        // search for all equalWeapons
        foreach (WeaponTypes crntEnumElement in System.Enum.GetValues(typeof(WeaponTypes)))
        {
            if (crntEnumElement.ToString().Contains(strBaseWep))
                lstWeapons.Add(crntEnumElement);
        }

        int iWeaponIndex = (lstWeapons.IndexOf(eToggleWeapon) + 1) % lstWeapons.Count;
        return lstWeapons[iWeaponIndex];
    }
}
