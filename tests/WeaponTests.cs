using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

/// <summary>
/// The player's weapons as PlayerController shoots them, their statistics and the shop's upgrades,
/// read from Resources/AllUpgradeInfo and bought into the current save.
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

    /// <summary>
    /// A weapon prefab as the weapons look it up: its controller, and the child whose collider the
    /// enemies name the weapon by, with the weapon's animation.
    /// </summary>
    private static void AddWeaponPrefab(string strPath, Type tController, string strChild)
    {
        GameObject pPrefab = new GameObject(strPath, tController);
        new GameObject(strChild, typeof(Animator), typeof(WeaponAnimationController), typeof(BoxCollider2D)).transform.SetParent(pPrefab.transform);
        Resources.Prefabs[strPath] = pPrefab;
    }

    /// <summary>
    /// The player of level 40, which enables the spear and the slingshot, started in its game scene.
    /// </summary>
    private static PlayerController MakePlayer()
    {
        Singleton<LevelData>.Instance.SetLevelToLoadID(39);
        Singleton<LevelData>.Instance.LoadLevel(39, AllLevelData.GetInstance().GetFileNameForID(39));
        Singleton<PrefabPreloader>.RecreateInstance();
        MakeLevelCamera();
        AddAudioPrefab();
        GameObject pPlayer = new GameObject("PlayerContainer", typeof(Animator), typeof(PlayerController), typeof(PlayerAnimationController));
        Engine.Step();
        return pPlayer.GetComponent<PlayerController>();
    }

    /// <summary>
    /// Switches to eWeapon as the end of the switch animation does.
    /// </summary>
    private static void Equip(PlayerController pPlayer, WeaponTypes eWeapon)
    {
        pPlayer.SetWeapon(eWeapon);
        pPlayer.GetComponent<PlayerAnimationController>().OnWeaponSwitchComplete();
    }

    [Fact]
    public void ThrownSpearFliesAndAloneWearsTheTrollsArmourThenItsFlesh()
    {
        AddWeaponPrefab("SpearContainer", typeof(SpearController), "Spear");
        AddWeaponPrefab("FlameArrowContainer", typeof(FireArrowController), "Arrow");
        GameObject pTroll = new GameObject("TrollContainer");
        foreach (string strPart in new[] { "Troll/Body", "Troll/Body/Head", "Troll/Body/LeftArm", "Troll/Body/RightArm", "Troll/Body/LeftLeg", "Troll/Body/RightLeg" })
        {
            AddChild(pTroll, strPart).AddComponent<Animator>();
        }
        GameObject pHead = AddChild(pTroll, "Troll/Body/Head");
        pHead.AddComponent<CircleCollider2D>();
        TrollColliders pColliders = new TrollColliders(pTroll.transform);
        List<string> pDamage = new List<string>();
        pColliders.TrollAttackedOrDamaged += (fArmour, fFlesh) => pDamage.Add(fArmour + "/" + fFlesh);

        // The player starts with the flame arrow: its hit on the armour does nothing.
        PlayerController pPlayer = MakePlayer();
        pPlayer.Shoot();
        Engine.Step();
        pHead.SendMessage("OnTriggerEnter2D", GameObject.Find("FlameArrowContainer(Clone)").GetComponentInChildren<BoxCollider2D>());
        Assert.Empty(pDamage);

        // The spear flies; five of its 20 damage break the head's 100 armour, the sixth reaches the flesh.
        Equip(pPlayer, WeaponTypes.Spear);
        for (int i = 0; i < 6; i++)
        {
            pPlayer.Shoot();
            Engine.Step();
            Transform pSpear = UnityEngine.Object.FindObjectsOfType<SpearController>().Last().transform;
            float fX = pSpear.position.x;
            Engine.Step();
            Assert.True(pSpear.position.x > fX);
            pHead.SendMessage("OnTriggerEnter2D", pSpear.GetComponentInChildren<BoxCollider2D>());
        }
        Assert.Equal(Enumerable.Repeat("20/0", 5).Append("0/20"), pDamage);
        Assert.True(pHead.GetComponent<Animator>().GetBool("bBreak"));
    }

    [Fact]
    public void SlingshotFiresItsNumberOfStonesApartInTheirSpreadDirections()
    {
        Resources.Prefabs["SlingshotStoneCreator"] = new GameObject("SlingshotStoneCreator", typeof(SlingshotStoneCreator));
        Resources.Prefabs["StoneContainer"] = new GameObject("StoneContainer", typeof(Animator), typeof(SlingshotStoneController));
        PlayerController pPlayer = MakePlayer();
        Equip(pPlayer, WeaponTypes.SlingShot);
        Vector2 pFiredFrom = (Vector2)pPlayer.transform.position + SlingshotStoneCreator.OFFSET_FROM_PLAYER;

        pPlayer.Shoot();
        Engine.Run(10);

        // Three stones at slopes -0.2, 0 and 0.2 from the firing point; the creator is gone.
        Assert.Null(GameObject.Find("SlingshotStoneCreator(Clone)"));
        float[] pSlopes = UnityEngine.Object.FindObjectsOfType<SlingshotStoneController>()
            .Select(p => (p.transform.position.y - pFiredFrom.y) / (p.transform.position.x - pFiredFrom.x)).ToArray();
        Assert.Equal(new[] { -0.2f, 0f, 0.2f }, pSlopes.Select(f => (float)Math.Round(f, 3)));
        Assert.All(UnityEngine.Object.FindObjectsOfType<SlingshotStoneController>(), p => Assert.True(p.transform.position.x > pFiredFrom.x));

        // Past its range each stone drops, and its miss is counted once.
        Engine.Run(600);
        StatisticsDataTypes.StatisticData pAccuracy = Camera.main.GetComponent<StatisticsController>().GetClosestStatistic(new StatisticsDataTypes.Accuracy(0, 0));
        Assert.Equal(3, ((StatisticsDataTypes.Accuracy)pAccuracy).iMisses);
    }
}
