/*
 * Loads enemy statistics from XML text resources once, when the object is constructed, and serves
 * them by enemy type. The base enemy file is read first, against a record that holds only
 * defaults. Each per-type file is then read against that base, so any stat a type's file leaves
 * out is inherited from the base. Results are kept in a dictionary keyed by EnemyTypes, and enum
 * values without a resource file get no entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class AllEnemyData : Singleton<AllEnemyData>
{
    /// <summary>
    /// One enemy's stat set, filled by LoadEnemy. When a type's file omits the attack or weapon
    /// sections, its two dictionaries are the very instances held by the base record.
    /// </summary>
    public class EnemyStatistics
    {
        public float        fSpeed;
        public float        fStaggerThreshold;
        public float        fWalkAcceleration;
        public int          iHealth;
        public int          iCoins;
        public bool         bColliderAlwaysOn;
        public bool         bManagesOwnColliders;
        public Dictionary<string, int>          pAttackStrengths;
        public Dictionary<WeaponTypes, float>   pWeaponEffectMultiplier;

        public EnemyStatistics()
        {
        }

        /// <summary>
        /// Scalar fields are copied, but the two dictionaries are assigned by reference, so the
        /// copy and the original share them: adding or changing an entry through either one shows
        /// in both.
        /// </summary>
        public EnemyStatistics Copy()
        {
            EnemyStatistics pCopy = new EnemyStatistics();

            pCopy.fSpeed                        = fSpeed;
            pCopy.fStaggerThreshold             = fStaggerThreshold;
            pCopy.fWalkAcceleration             = fWalkAcceleration;
            pCopy.iHealth                       = iHealth;
            pCopy.iCoins                        = iCoins;
            pCopy.bColliderAlwaysOn             = bColliderAlwaysOn;
            pCopy.bManagesOwnColliders          = bManagesOwnColliders;
            pCopy.pAttackStrengths              = pAttackStrengths;
            pCopy.pWeaponEffectMultiplier       = pWeaponEffectMultiplier;

            return pCopy;
        }
    }

    /// <summary>
    /// Stats from the base enemy file. They are the fallback for every per-type load and are not
    /// stored in m_pEnemyStats.
    /// </summary>
    EnemyStatistics                 m_pBaseData;
    Dictionary<EnemyTypes, EnemyStatistics> m_pEnemyStats;

    /// <summary>
    /// All files are read during construction, so construction throws if a value cannot be parsed.
    /// </summary>
    public AllEnemyData()
    {
        LoadData();
    }

    void LoadData()
    {
        // If the base resource is missing, Resources.Load returns null and the next line throws
        // when it reads pFile.text.
        TextAsset pFile = (TextAsset)Resources.Load("EnemyData/BaseEnemy", typeof(TextAsset));
        XMLDocWrapper   pDocument       = new XMLDocWrapper(pFile.text);
        // The base is parsed against this empty record, so a stat missing from the base file falls
        // back to 0, false or an empty dictionary.
        EnemyStatistics pNewEnemyStats  = new EnemyStatistics();

        pNewEnemyStats.pAttackStrengths         = new Dictionary<string, int>();
        pNewEnemyStats.pWeaponEffectMultiplier  = new Dictionary<WeaponTypes, float>();

        // Load base enemy
        m_pBaseData = LoadEnemy(pDocument, pNewEnemyStats);
        
        // Load all of the other enemies
        m_pEnemyStats = new Dictionary<EnemyTypes, EnemyStatistics>();
        // Each enum value is looked up under the path EnemyData/ followed by the value's name.
        foreach (EnemyTypes eType in System.Enum.GetValues(typeof(EnemyTypes)))
        {
            pFile = (TextAsset)Resources.Load("EnemyData/" + eType, typeof(TextAsset));

            // A type without a file is skipped and gets no dictionary entry, so GetEnemyData
            // cannot find it later.
            if (pFile == null)
            {
                continue;
            }
            
            pDocument           = new XMLDocWrapper(pFile.text);
            m_pEnemyStats[eType] = LoadEnemy(pDocument, m_pBaseData);
        }
    }

    /// <summary>
    /// Builds a new record from the EnemyData element: each child element that is present is
    /// parsed, and each absent one is taken from pBaseData. Called once for the base and once for
    /// each type that has a file.
    /// </summary>
    EnemyStatistics LoadEnemy(XMLDocWrapper xmlData, EnemyStatistics pBaseData)
    {
        XMLNodeWrapper      pNode               = xmlData.SelectSingleNode("EnemyData");
        EnemyStatistics     pNewEnemyStats      = new EnemyStatistics();

        // Speed
        XMLNodeWrapper      pSpeedNode          = pNode.SelectSingleNode("Speed");

        if (pSpeedNode == null)
        {
            pNewEnemyStats.fSpeed = pBaseData.fSpeed;
        }
        else
        {
            // With the invariant culture, a decimal point is the separator whatever the device
            // locale, so "2.5" reads as 2.5.
            pNewEnemyStats.fSpeed = float.Parse(pSpeedNode.InnerText, CultureInfo.InvariantCulture);
        }

        // Stagger Threshold
        XMLNodeWrapper      pStaggerThresNode          = pNode.SelectSingleNode("StaggerThreshold");
        
        if (pStaggerThresNode == null)
        {
            pNewEnemyStats.fStaggerThreshold = pBaseData.fStaggerThreshold;
        }
        else
        {
            pNewEnemyStats.fStaggerThreshold = float.Parse(pStaggerThresNode.InnerText, CultureInfo.InvariantCulture);
        }

        // Walk Acceleration
        XMLNodeWrapper      pWalkAccelNode          = pNode.SelectSingleNode("WalkAcceleration");
        
        if (pWalkAccelNode == null)
        {
            pNewEnemyStats.fWalkAcceleration = pBaseData.fWalkAcceleration;
        }
        else
        {
            pNewEnemyStats.fWalkAcceleration = float.Parse(pWalkAccelNode.InnerText, CultureInfo.InvariantCulture);
        }

        // Health
        XMLNodeWrapper  pHealthNode     = pNode.SelectSingleNode("Health");

        if (pHealthNode == null)
        {
            pNewEnemyStats.iHealth = pBaseData.iHealth;
        }
        else
        {
            // Integers are parsed with the current culture, and non-numeric text throws a
            // FormatException.
            pNewEnemyStats.iHealth = int.Parse(pHealthNode.InnerText);
        }

        // Coins
        XMLNodeWrapper pCoinNode = pNode.SelectSingleNode("Coins");

        if (pCoinNode == null)
        {
            pNewEnemyStats.iCoins = pBaseData.iCoins;
        }
        else
        {
            pNewEnemyStats.iCoins = int.Parse(pCoinNode.InnerText);
        }

        // Manages it's own colliders
        XMLNodeWrapper      pManagesOwnCollidersNode    = pNode.SelectSingleNode("ManagesOwnColliders");

        if (pManagesOwnCollidersNode == null)
        {
            pNewEnemyStats.bManagesOwnColliders = pBaseData.bManagesOwnColliders;
        }
        else
        {
            // Only the exact text True sets the flag. Any other text, including lowercase true,
            // gives false.
            pNewEnemyStats.bManagesOwnColliders = pManagesOwnCollidersNode.InnerText == "True";
        }

        // Collider always on
        XMLNodeWrapper pColAlwaysOnNode = pNode.SelectSingleNode("ColliderAlwaysOn");

        // Unlike the other fields, this flag is not inherited from the base. The element's
        // presence alone sets it, whatever its text, and its absence leaves false.
        if (pColAlwaysOnNode != null)
        {
            pNewEnemyStats.bColliderAlwaysOn = true;
        }

        // Attack strength types
        pNewEnemyStats.pAttackStrengths = new Dictionary<string, int>();

        XMLNodeWrapper  pAttacksNode    = pNode.SelectSingleNode("Attacks");

        if (pAttacksNode == null)
        {
            // The empty dictionary just created is replaced by the base's own instance, so the two
            // records share it.
            pNewEnemyStats.pAttackStrengths = pBaseData.pAttackStrengths;
        }
        else
        {
            // When the section is present, only the attacks listed here are kept and base attacks
            // are not merged in. If an ID repeats, the last value wins.
            List<XMLNodeWrapper> Attacks = pAttacksNode.SelectNodes("Attack");

            foreach (XMLNodeWrapper pAttack in Attacks)
            {
                string strID    = pAttack.SelectSingleNode("ID").InnerText;
                int iVal        = int.Parse(pAttack.SelectSingleNode("Value").InnerText);

                pNewEnemyStats.pAttackStrengths[strID] = iVal;
            }
        }

        // WeaponTypes
        pNewEnemyStats.pWeaponEffectMultiplier = new Dictionary<WeaponTypes, float>();

        XMLNodeWrapper  pWeaponsNode    = pNode.SelectSingleNode("WeaponEffectMultiplier");

        if (pWeaponsNode == null)
        {
            pNewEnemyStats.pWeaponEffectMultiplier = pBaseData.pWeaponEffectMultiplier;
        }
        else
        {
            List<XMLNodeWrapper> Weapons = pWeaponsNode.SelectNodes("Weapon");

            foreach (XMLNodeWrapper pWeapon in Weapons)
            {
                // Enum.Parse is case-sensitive and throws for a name that is not a WeaponTypes
                // member.
                WeaponTypes eWeaponType     = (WeaponTypes)(System.Enum.Parse(typeof(WeaponTypes), pWeapon.SelectSingleNode("ID").InnerText));
                float       fMultiplierVal  = float.Parse(pWeapon.SelectSingleNode("Value").InnerText, CultureInfo.InvariantCulture);

                pNewEnemyStats.pWeaponEffectMultiplier[eWeaponType] = fMultiplierVal;
            }
        }

        return pNewEnemyStats;
    }

    /// <summary>
    /// Throws KeyNotFoundException for a type whose file was not found at load time.
    /// </summary>
    public EnemyStatistics GetEnemyData(EnemyTypes eEnemyType)
    {
        return m_pEnemyStats[eEnemyType];
    }
}
