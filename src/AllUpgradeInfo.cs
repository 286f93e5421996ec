/*
 * Holds the upgrade catalogue read from the "AllUpgradeInfo" text asset, parsed in the public
 * constructor. Each Upgrade pairs a weapon name with a WeaponEffect of type, level and value, plus
 * optional cost, texts and unlock conditions. The distinct weapon names are collected in
 * first-seen order. Queries match upgrades by the weapon string, by the effect type string against
 * a WeaponStats name, and by the effect level, with the current level taken from the
 * SaveDataManager's current save. GetCombinedStatsForWeaponType instead builds
 * WeaponStatisticsData from the WeaponTypes name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AllUpgradeInfo : Singleton<AllUpgradeInfo>
{
    /// <summary>
    /// A class rather than a struct, so the objects in GetData's list are shared and edits to them
    /// are seen by every query here.
    /// </summary>
    public class Upgrade
    {
        public string strName;
        public string strWeapon;
        public string strImage;
		public int iCost;
        public string strSkillDescription;
        public string strFunnyDescription;

        public WeaponEffect pUpgradeEffect;
        public List<UnlockCondition> pUnlockConditions;
    };

    public class UnlockCondition
    {
        public string strType;
        public string strValue;
    };

    private List<Upgrade> m_pUpgradeInfo;
    private List<string> m_pWeaponTypesWithUpgrades;

   	public AllUpgradeInfo()
    {
        LoadDataFromFile();
    }

    private void LoadDataFromFile()
    {
        TextAsset xmlAsset = (TextAsset)Resources.Load("AllUpgradeInfo", typeof(TextAsset));
        XMLDocWrapper pDoc = new XMLDocWrapper(xmlAsset.text);

        m_pUpgradeInfo = new List<Upgrade>();
        m_pWeaponTypesWithUpgrades = new List<string>();

        XMLNodeWrapper pUpgradesNode = pDoc.SelectSingleNode("Upgrades");

        List<XMLNodeWrapper> pUpgradeNodes = pUpgradesNode.SelectNodes("Upgrade");

        foreach (XMLNodeWrapper pUpgrade in pUpgradeNodes)
        {
            Upgrade pNewUpgrade = new Upgrade();

            pNewUpgrade.strName = pUpgrade.SelectSingleNode("Name").InnerText;

			string strWeapon = pUpgrade.SelectSingleNode("Weapon").InnerText;
			pNewUpgrade.strWeapon = strWeapon;
            // The Contains check keeps each weapon name once, in the order its first upgrade
            // appears.
            if (m_pWeaponTypesWithUpgrades.Contains(strWeapon) == false)
            {
                m_pWeaponTypesWithUpgrades.Add(strWeapon);
            }

            XMLNodeWrapper imageNode = pUpgrade.SelectSingleNode("Image");
            if (imageNode != null)
            {
                pNewUpgrade.strImage = imageNode.InnerText;
            }

            XMLNodeWrapper pCost = pUpgrade.SelectSingleNode("Cost");
            // Cost is optional and stays 0 when missing; it is parsed with int.Parse in the
            // current culture.
            if(pCost != null)
            {
                pNewUpgrade.iCost = int.Parse(pCost.InnerText);
            }
            
            XMLNodeWrapper pSkillDescription = pUpgrade.SelectSingleNode("SkillDescription");
            if(pSkillDescription != null)
            {
                pNewUpgrade.strSkillDescription = pSkillDescription.InnerText;
            }
            
            XMLNodeWrapper pFunnyDescription = pUpgrade.SelectSingleNode("FunnyDescription");
            if(pFunnyDescription != null)
            {
                pNewUpgrade.strFunnyDescription = pFunnyDescription.InnerText;
            }

            // Effect is required: LoadEffectXML reads its Type, Level and Value children directly.
            XMLNodeWrapper pEffect = pUpgrade.SelectSingleNode("Effect");
            pNewUpgrade.pUpgradeEffect = LoadEffectXML(pEffect);

            // Created unconditionally, so an upgrade without UnlockConditions has an empty list,
            // not null.
            pNewUpgrade.pUnlockConditions = new List<UnlockCondition>();

            XMLNodeWrapper pConditionList = pUpgrade.SelectSingleNode("UnlockConditions");
            if(pConditionList != null)
            {
                List<XMLNodeWrapper> pConditions = pConditionList.SelectNodes("Condition");
                foreach (XMLNodeWrapper pCondition in pConditions)
                {
                    UnlockCondition pNewCondition = new UnlockCondition();

                    pNewCondition.strType = pCondition.SelectSingleNode("Type").InnerText;
                    pNewCondition.strValue = pCondition.SelectSingleNode("Value").InnerText;

                    pNewUpgrade.pUnlockConditions.Add(pNewCondition);
                }
            }

            m_pUpgradeInfo.Add(pNewUpgrade);
        }
    }

    private WeaponEffect LoadEffectXML(XMLNodeWrapper xmlEffect)
    {
        WeaponEffect pEffect = new WeaponEffect();

        pEffect.strType = xmlEffect.SelectSingleNode("Type").InnerText;
        pEffect.iLevel = int.Parse(xmlEffect.SelectSingleNode("Level").InnerText);
		// Parsed with the invariant culture so "1.5" reads as 1.5 even on devices whose locale
		// uses a comma as the decimal separator.
		pEffect.fValue = float.Parse(xmlEffect.SelectSingleNode("Value").InnerText, System.Globalization.CultureInfo.InvariantCulture);

        return pEffect; 
    }

    public List<Upgrade> GetData()
    {
        return m_pUpgradeInfo;
    }

	private WeaponStatisticsData GetCombinedStatsForWeaponType(WeaponTypes eWeapon)
	{
		WeaponStatisticsData pStats;

		// Split yields more than one piece exactly when the enum name contains the word, so the
		// array lengths act as contains-tests that also hold the prefix.
		string[] strSplitAlt = eWeapon.ToString().Split(new string[]{ "Alt" }, StringSplitOptions.None);
		string[] strSplitUpgrade = eWeapon.ToString().Split(new string[]{ "Upgrade" }, StringSplitOptions.None);
		
		if (strSplitAlt.Length > 1 || strSplitUpgrade.Length > 1)
		{
			// The base is taken from the text before "Alt", or before "Upgrade" for an
			// "Upgrade"-only name.
			pStats = new WeaponStatisticsData((WeaponTypes)System.Enum.Parse(typeof(WeaponTypes), strSplitAlt.Length > 1 ? strSplitAlt[0] : strSplitUpgrade[0]));
		}
		else
		{
			pStats = new WeaponStatisticsData(eWeapon);
		}
		
		// AddAltAmmoStats is called once per word found, so a name containing both "Alt" and
		// "Upgrade" gets two calls.
		if (strSplitAlt.Length > 1)
		{			
			pStats.AddAltAmmoStats(eWeapon);
		}

		if (strSplitUpgrade.Length > 1)
		{			
			pStats.AddAltAmmoStats(eWeapon);
		}
	
		return pStats;
	}

	public float GetUpgradeEffectForComplexWeaponType(WeaponTypes eWeapon, WeaponStats eType)
	{
		WeaponStatisticsData pStats = GetCombinedStatsForWeaponType(eWeapon);

		return pStats.GetValue(eType);
	}

    public WeaponEffect GetUpgradeEffectForTypeAndLevel(WeaponTypes eWeapon, WeaponStats eType)
    {
        string strWeapon = eWeapon.ToString();
        return GetUpgradeEffectForTypeAndLevel(strWeapon, eType);
    }

	public WeaponEffect GetUpgradeEffectForTypeAndLevel(string strWeapon, WeaponStats eType)
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
		// The level comes from the current save, so the effect returned changes as the player buys
		// upgrades; a saved level of 0 only matches an entry whose Level is 0.
		int iUpgradeLevel = pSave.GetUpgradeLevelForType(strWeapon, eType);

        // If the data has duplicates for one weapon, type and level, the first match in list order
        // wins.
        foreach (Upgrade pUpgrade in m_pUpgradeInfo)
        {
            if (pUpgrade.strWeapon == strWeapon &&
                pUpgrade.pUpgradeEffect.strType == eType.ToString() &&
                pUpgrade.pUpgradeEffect.iLevel == iUpgradeLevel)
            {
                return pUpgrade.pUpgradeEffect;
            }
        }

        // No match logs an error and returns null, so callers must handle a null effect.
        Debug.LogError("Trying to fetch data for " + eType.ToString() + " of weapon " + strWeapon);
        return null;
    }

    /// <summary>
    /// Returns one effect per distinct type with a level above 0, each the highest level of its
    /// type, listed in the order types first appear. Example: entries of one type at levels 0, 1, 2
    /// and 3 add only the level-3 effect.
    /// </summary>
    public List<WeaponEffect> GetHighestEffectsForWeapon(string strWeapon)
    {
        List<WeaponEffect> pEffects = new List<WeaponEffect>();
        List<string> pEffectTypes = new List<string>();
        foreach (Upgrade pUpgrade in m_pUpgradeInfo)
        {
            if (pUpgrade.strWeapon == strWeapon && 
                pUpgrade.pUpgradeEffect.iLevel > 0 &&
                pEffectTypes.Contains(pUpgrade.pUpgradeEffect.strType) == false)
            {
                pEffectTypes.Add(pUpgrade.pUpgradeEffect.strType);
                pEffects.Add(GetHighestLevelEffect(strWeapon, pUpgrade.pUpgradeEffect.strType));
            }
        }

        return pEffects;
    }

	/// <summary>
	/// Unlike GetHighestEffectsForWeapon, this returns every positive-level entry, so a type with
	/// three levels appears three times.
	/// </summary>
	public List<WeaponEffect> GetAllEffectsForWeapon(string strWeapon)
	{
		List<WeaponEffect> pEffects = new List<WeaponEffect>();

		foreach (Upgrade pUpgrade in m_pUpgradeInfo)
		{
			if (pUpgrade.strWeapon == strWeapon && 
			    pUpgrade.pUpgradeEffect.iLevel > 0)
			{
				pEffects.Add(pUpgrade.pUpgradeEffect);
			}
		}
		
		return pEffects;
	}

    /// <summary>
    /// Starting at 0 with a strict greater-than skips level-0 entries and keeps the first of equal
    /// top levels; it returns null when no entry has a positive level.
    /// </summary>
    private WeaponEffect GetHighestLevelEffect(string strWeapon, string strType)
    {
        int iLevel = 0;

        WeaponEffect pEffect = null;

        List<Upgrade> pUpgrades = Singleton<AllUpgradeInfo>.Instance.GetData();

        foreach (Upgrade pUpgrade in pUpgrades)
        {
            if (pUpgrade.strWeapon == strWeapon &&
                pUpgrade.pUpgradeEffect.strType == strType &&
                pUpgrade.pUpgradeEffect.iLevel > iLevel)
            {
                iLevel = pUpgrade.pUpgradeEffect.iLevel;
                pEffect = pUpgrade.pUpgradeEffect;
            }
        }

        return pEffect;
    }

	/// <summary>
	/// Counts upgrades that share the given upgrade's weapon and effect type and have a positive
	/// level. For entries at levels 0, 1, 2 and 3 it returns 3, whatever level pProgressUpgrade
	/// has.
	/// </summary>
	public int GetNumberOfUpgradesOfType(Upgrade pProgressUpgrade)
	{
		int iCurrentLevel = 0;
		
		List<Upgrade> pUpgrades = Singleton<AllUpgradeInfo>.Instance.GetData();
		
		foreach (Upgrade pUpgrade in pUpgrades)
		{
			if (pUpgrade.strWeapon == pProgressUpgrade.strWeapon &&
			    pUpgrade.pUpgradeEffect.strType == pProgressUpgrade.pUpgradeEffect.strType &&
			    pUpgrade.pUpgradeEffect.iLevel > 0)
			{
				iCurrentLevel++;
			}
		}
		
		return iCurrentLevel;
	}

    /// <summary>
    /// Returns the internal list, so changes by a caller affect later calls.
    /// </summary>
    public List<string> GetWeaponsWithUpgrades()
    {
        return m_pWeaponTypesWithUpgrades;
    }
}
