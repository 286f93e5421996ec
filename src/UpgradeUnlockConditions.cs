/*
 * Checks one upgrade unlock condition against progress and purchases; an unknown condition type is
 * never met.
 */
using System.Collections.Generic;

public class UpgradeUnlockConditions
{
    public const string LEVEL_COMPLETE = "Level";
    public const string UPGRADE_PURCHASED = "UpgradePurchased";

    public bool IsUnlockConditionMet(int iHighestLevelReached, List<SaveData.PurchasedUpgrade> pPurchasedUpgrades, string strConditionType, string strValue)
    {
        switch(strConditionType)
        {
            case UpgradeUnlockConditions.LEVEL_COMPLETE:
                // strValue must be an integer here or int.Parse throws. For example, "5" is met
                // once the highest level reached is 5 or more.
                int iUnlockLevel = int.Parse(strValue);

                int iSeenLevel = iHighestLevelReached;

                if(iSeenLevel >= iUnlockLevel)
                {
                    return true;
                }

                break;

            case UpgradeUnlockConditions.UPGRADE_PURCHASED:
                foreach(SaveData.PurchasedUpgrade pUpgrade in pPurchasedUpgrades)
                {
                    // Matches a purchase by concatenated ID: weapon "Gun", type "Damage" and level
                    // 2 give "GunDamage2".
                    string strID = pUpgrade.strWeapon + pUpgrade.strType + pUpgrade.iLevel;

                    if(strID == strValue)
                    {
                        return true;
                    }
                }
                break;
        }

        return false;
    }
}
