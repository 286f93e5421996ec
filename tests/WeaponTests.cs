using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

/// <summary>
/// The player's weapon statistics and the shop's upgrades, read from Resources/AllUpgradeInfo and
/// bought into the current save.
/// </summary>
public class WeaponTests : GameTest
{
    public WeaponTests()
    {
        Singleton<GameTracker>.RecreateInstance();
        Singleton<AllUpgradeInfo>.RecreateInstance();
        LoadSaves();
    }

    private static AllUpgradeInfo.Upgrade GetUpgrade(string strWeapon, string strType, int iLevel)
    {
        return Singleton<AllUpgradeInfo>.Instance.GetData().Single(u => u.strWeapon == strWeapon && u.pUpgradeEffect.strType == strType && u.pUpgradeEffect.iLevel == iLevel);
    }

    private static void Buy(SaveData pSave, AllUpgradeInfo.Upgrade pUpgrade)
    {
        pSave.PurchaseUpgrade(pUpgrade.strName, pUpgrade.strWeapon, pUpgrade.pUpgradeEffect, pUpgrade.iCost);
    }

    [Fact]
    public void WeaponStatisticsFollowTheBoughtLevelAndAddTheAltAmmo()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        WeaponStatisticsData pArrow = new WeaponStatisticsData(WeaponTypes.Arrow);
        Assert.Equal(20f, pArrow.GetValue(WeaponStats.Range));

        pSave.IncrementCoinAmount(100);
        Buy(pSave, GetUpgrade("Arrow", "Range", 1));
        Assert.Equal(25f, pArrow.GetValue(WeaponStats.Range));

        // The flame arrow is the arrow's statistics plus its own.
        Assert.Equal(15f, Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForComplexWeaponType(WeaponTypes.ArrowAltFire, WeaponStats.Damage));
        Assert.Equal(25f, Singleton<AllUpgradeInfo>.Instance.GetUpgradeEffectForComplexWeaponType(WeaponTypes.ArrowAltFire, WeaponStats.Range));
    }

    [Fact]
    public void PurchaseNeedsEnoughCoinsAndIsSaved()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        AllUpgradeInfo.Upgrade pBoots = GetUpgrade("Player", "MoveSpeed", 1);

        pSave.IncrementCoinAmount(pBoots.iCost - 1);
        Buy(pSave, pBoots);
        Assert.Equal(0, pSave.GetUpgradeLevelForType("Player", WeaponStats.MoveSpeed));
        Assert.Equal(pBoots.iCost - 1, pSave.GetCoinAmount());

        pSave.IncrementCoinAmount(1);
        Buy(pSave, pBoots);
        Engine.Run(5);

        SaveData pReloaded = LoadSaves().GetCurrentSave();
        Assert.Equal(1, pReloaded.GetUpgradeLevelForType("Player", WeaponStats.MoveSpeed));
        Assert.Equal(0, pReloaded.GetCoinAmount());
        Assert.True(pReloaded.HasUpgradeBeenPurchased(pBoots));
    }

    [Fact]
    public void LockedUpgradeStaysLockedUntilItsConditionIsMet()
    {
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        AllUpgradeInfo.UnlockCondition pNeedsRange1 = GetUpgrade("Arrow", "Range", 2).pUnlockConditions.Single();
        AllUpgradeInfo.UnlockCondition pNeedsLevel = GetUpgrade("Spear", "ReloadSpeed", 1).pUnlockConditions.Single();

        Assert.False(pSave.IsUnlockConditionMet(pNeedsRange1.strType, pNeedsRange1.strValue));
        Assert.False(pSave.IsUnlockConditionMet(pNeedsLevel.strType, pNeedsLevel.strValue));

        pSave.IncrementCoinAmount(100);
        Buy(pSave, GetUpgrade("Arrow", "Range", 1));
        Assert.True(pSave.IsUnlockConditionMet(pNeedsRange1.strType, pNeedsRange1.strValue));
    }

    [Fact]
    public void AchievementsCountTheBoughtUpgradesOfTheUpgradeList()
    {
        ISocialPlatform pOldPlatform = Social.Active;
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration());
        PlayGamesPlatform.Activate().Authenticate(bSuccess => { });
        try
        {
            new AchievementsAndPresenceManager();
            SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
            pSave.IncrementCoinAmount(100);
            Buy(pSave, GetUpgrade("Arrow", "Range", 1));

            // One of the bow's two upgrades is half of the bow achievement.
            string strBowID = Singleton<AchievementIDs>.Instance.GetAchievementIDs()[Achievement.FullyUpgradeBow];
            Assert.Equal(50.0, PlayGamesPlatform.Instance.Achievements[strBowID]);
        }
        finally
        {
            Social.Active = pOldPlatform;
        }
    }
}
