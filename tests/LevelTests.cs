/*
 * Checks the game's data and in-level systems against fixed expectations: every level's goals,
 * weapons and enemies, each enemy type's statistics, a shop text, the star goals and their save,
 * the depth ordering of sprites and the lose screen. Each test builds only the scene objects and
 * prefabs the code under test looks up, through inherited helpers such as LoadSaves and
 * AddAudioPrefab and the Resources.Prefabs table. The tests share no fields; the static helpers at
 * the end make the tagged camera and the parented objects that several tests need.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a level: the level and enemy data, the stars, the sprite order and the lose screen.
/// </summary>
public class LevelTests : GameTest
{
    /// <summary>
    /// The boss types; the level test requires each of them to appear in at least one level's enemy
    /// list.
    /// </summary>
    static readonly EnemyTypes[] BOSSES = { EnemyTypes.Dragon, EnemyTypes.HardDragon, EnemyTypes.Troll, EnemyTypes.HardTroll, EnemyTypes.NegaArcher, EnemyTypes.Commander, EnemyTypes.King };

    [Fact]
    public void EveryLevelLoadsWithGoalsWeaponsAndSpawnableEnemies()
    {
        List<AllLevelData.Level> pLevels = AllLevelData.GetInstance().GetData();
        // Enemies spawn from a key of "Enemy" plus their type, so the keys are gathered from both
        // the regular enemy and the boss preload tables.
        HashSet<string> pPrefabKeys = new HashSet<string>(PrefabPreloaderData.ENEMIES_TO_LOAD.Select(p => p.strPrefabType)
            .Concat(PrefabPreloaderData.BOSSES_TO_LOAD.Select(p => p.strPrefabParentType)));
        HashSet<EnemyTypes> pSpawned = new HashSet<EnemyTypes>();

        // Level count, three sub-goals per level and at least one allowed track are fixed rules of
        // the data; a change to the level files that breaks one fails here.
        Assert.Equal(50, pLevels.Count);
        foreach (AllLevelData.Level pLevel in pLevels)
        {
            Assert.Equal(3, pLevel.pSubGoals.Count);
            Assert.All(pLevel.pSubGoals.SelectMany(g => g.pConditions), c => Assert.NotNull(c.strType));
            Assert.NotEmpty(pLevel.pAllowedTracks);
            // A level is a time trial exactly when a leaderboard exists at its ID, and its level
            // type string must agree.
            bool bTimeTrial = LeaderboardIDs.LeaderboardExistsAtLevel(LeaderboardIDs.GetIDs(), pLevel.iID);
            Assert.Equal(bTimeTrial ? "TimeTrial" : "Regular", pLevel.strLevelType);

            Singleton<LevelData>.Instance.LoadLevel(pLevel.iID, pLevel.strFileName);
            LevelData.Level pData = Singleton<LevelData>.Instance.GetCurrentLevel();
            Assert.NotEmpty(pData.pEnemies);
            // Every enemy a level spawns needs a preloaded prefab, or spawning it would find
            // nothing under its key.
            Assert.All(pData.pEnemies, e => Assert.Contains("Enemy" + e.eCharacterType, pPrefabKeys));
            pSpawned.UnionWith(pData.pEnemies.Select(e => e.eCharacterType));
            Assert.All(new[] { "Arrow", "ArrowAltFire", "ArrowUpgradeV2" }, id => Assert.True(pData.pEnabledWeapons.ContainsKey(id)));
            // Enum.Parse throws on a name that is not a WeaponTypes member, so any unknown weapon
            // ID fails the test.
            Assert.All(pData.pEnabledWeapons.Keys, id => Enum.Parse(typeof(WeaponTypes), id));
        }

        // xUnit's Subset takes the superset first: this checks that the bosses are a subset of the
        // enemies seen across all levels.
        Assert.Subset(pSpawned, new HashSet<EnemyTypes>(BOSSES));
        // Indices are level IDs: level 10 is the first night level and level 9 is still day.
        Assert.Equal(ThemeType.Night, pLevels[10].Theme);
        Assert.Equal(ThemeType.Day, pLevels[9].Theme);
        Singleton<LevelData>.Instance.LoadLevel(0, pLevels[0].strFileName);
        Assert.True(Singleton<LevelData>.Instance.GetCurrentLevel().pEnabledWeapons["Arrow"]);
    }

    [Fact]
    public void EveryEnemyTypeLoadsWithTheAttacksItsControllersRead()
    {
        // The attack names each enemy type's controllers read; an empty array checks only that the
        // type has health and speed.
        Dictionary<EnemyTypes, string[]> pAttacks = new Dictionary<EnemyTypes, string[]>
        {
            { EnemyTypes.BasicEnemy, new[] { "Pitchfork" } }, { EnemyTypes.Dwarf, new[] { "Axe" } },
            { EnemyTypes.Knight, new[] { "Sword" } }, { EnemyTypes.NightKnight, new[] { "Sword" } },
            { EnemyTypes.NightDwarf, new[] { "Axe" } }, { EnemyTypes.NightPeasant, new[] { "Pitchfork" } },
            { EnemyTypes.Executioner, new[] { "Axe" } }, { EnemyTypes.Hog, new[] { "Tusks", "Axe" } },
            { EnemyTypes.Jester, new[] { "Bomb" } }, { EnemyTypes.Monk, new[] { "Pint", "Barrel" } },
            { EnemyTypes.Wizard, new[] { "Flame" } }, { EnemyTypes.Digger, new[] { "Spade" } },
            { EnemyTypes.Dragon, new[] { "Flame", "FireBall", "Headbutt" } }, { EnemyTypes.HardDragon, new[] { "Flame", "FireBall", "Headbutt" } },
            { EnemyTypes.Commander, new[] { "Sword" } }, { EnemyTypes.BatteringRam, new[] { "BatteringRam" } },
            { EnemyTypes.King, new[] { "ChargeKick", "Arrow", "Bomb", "Chicken" } },
            { EnemyTypes.HornBlower, new string[0] }, { EnemyTypes.HogDwarf, new string[0] }, { EnemyTypes.Troll, new string[0] },
            { EnemyTypes.NegaArcher, new string[0] }, { EnemyTypes.Trebuchet, new string[0] }, { EnemyTypes.ThroneKnight, new string[0] },
            { EnemyTypes.Pumpkin, new string[0] },
        };

        foreach (KeyValuePair<EnemyTypes, string[]> kvp in pAttacks)
        {
            AllEnemyData.EnemyStatistics pStats = Singleton<AllEnemyData>.Instance.GetEnemyData(kvp.Key);
            // The type's name is the failure message, so a bad entry names itself.
            Assert.True(pStats.iHealth > 0 && pStats.fSpeed > 0, kvp.Key.ToString());
            // The dictionary indexer throws when an attack is absent, so a missing attack fails as
            // surely as a zero strength.
            Assert.All(kvp.Value, id => Assert.True(pStats.pAttackStrengths[id] > 0));
        }
    }

    [Fact]
    public void ShopWelcomeTextIsThere()
    {
        Assert.NotEmpty(Singleton<TextData>.Instance.GetText("ShopWelcome"));
    }

    [Fact]
    public void StarsFollowTheGoalsAndAreSaved()
    {
        // Level 0: complete it, score 300, keep the castle at full health.
        Singleton<LevelData>.Instance.SetLevelToLoadID(0);
        GameObject pCamera = LoadSavesAndCreateCamera();
        StatisticsController pStatistics = pCamera.AddComponent<StatisticsController>();
        StarSystemController pStars = pCamera.AddComponent<StarSystemController>();

        // A limit goal holds until it is broken.
        Assert.Equal(1, pStars.GetCurrentStarCount());
        // Before any statistics arrive, only the third goal (the castle health limit) counts as
        // achieved.
        Assert.True(pStars.GetStarDataAtIndex(2).bAchieved);

        pStatistics.UpdateData(new StatisticsDataTypes.ScoreAchieved(450));
        pStatistics.UpdateData(new StatisticsDataTypes.CastleHealth(90));
        StatisticsDataTypes.LevelComplete pComplete = new StatisticsDataTypes.LevelComplete();
        pComplete.bComplete = true;
        pStatistics.UpdateData(pComplete);

        // With the goals above, a score of 450 meets the 300 target, while castle health of 90
        // breaks the full-health limit, so the stars read true, true, false.
        Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(i => pStars.GetStarDataAtIndex(i).bAchieved));
        // The star keeps the closest statistic it has seen, here the 450 score.
        Assert.Equal(450, ((StatisticsDataTypes.ScoreAchieved)pStars.GetStarDataAtIndex(1).pClosestStats[0]).iScore);

        // A goal of hits on an enemy with any weapon counts the hits of every weapon.
        pStatistics.UpdateData(new StatisticsDataTypes.EnemyHitWithWeapon(EnemyTypes.Hog, WeaponTypes.Arrow, 1));
        pStatistics.UpdateData(new StatisticsDataTypes.EnemyHitWithWeapon(EnemyTypes.Hog, WeaponTypes.Spear, 1));
        // One Arrow hit and one Spear hit together make the two hits that a WeaponTypes.Any
        // condition asks for.
        Assert.True(pStatistics.IsConditionComplete(new StatisticsDataTypes.EnemyHitWithWeapon(EnemyTypes.Hog, WeaponTypes.Any, 2)));

        pStars.CopyStarDataToSave(0);
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(i => pSave.IsStarAchieved(0, i)));
    }

    [Fact]
    public void SpritesAreOrderedByDepthInBlocksOfTheirChildRenderers()
    {
        // The back sprite is one renderer deep, so it takes a single sorting order.
        TrebuchetPeasantController pBack = CreateSprite("Back", 3f);
        pBack.gameObject.AddComponent<SpriteRenderer>();
        pBack.gameObject.AddComponent<ChildSpritesOrder>();

        TrebuchetPeasantController pFront = CreateSprite("Front", -2f);
        pFront.gameObject.AddComponent<CoinSortOrder>();
        SpriteRenderer pCoin = new GameObject("Coin").AddComponent<SpriteRenderer>();
        MeshRenderer pText = new GameObject("AmountText").AddComponent<MeshRenderer>();
        MeshRenderer pShadow = new GameObject("AmountTextShadow").AddComponent<MeshRenderer>();
        pCoin.transform.SetParent(pFront.transform);
        pText.transform.SetParent(pFront.transform);
        // The shadow is a child of the text, not of the coin holder, so the order covers renderers
        // nested at any depth.
        pShadow.transform.SetParent(pText.transform);

        TrebuchetPeasantController pTop = CreateSprite("Top", 4f);
        pTop.gameObject.AddComponent<SpriteRenderer>();
        pTop.gameObject.AddComponent<ChildSpritesOrder>();
        // Always-on-top puts this sprite last, even though its y of 4 would otherwise place it
        // first.
        pTop.SetAlwaysOnTop(true);

        TrebuchetPeasantController pGone = CreateSprite("Gone", 0f);
        // A destroyed sprite in the list is expected to be dropped by the sort rather than sorted.
        UnityEngine.Object.DestroyImmediate(pGone.gameObject);

        List<SortableSprite> pSprites = new List<SortableSprite> { pTop, pFront, pGone, pBack };
        new SpriteSortingController().SortSprites(pSprites);

        // Higher y sorts first (3 before -2), and the always-on-top sprite goes after both.
        Assert.Equal(new SortableSprite[] { pBack, pFront, pTop }, pSprites);
        Assert.Equal(0, pBack.GetComponent<SpriteRenderer>().sortingOrder);
        // The front sprite's block is orders 1 to 3: the coin first, then the shadow before the
        // text it belongs to.
        Assert.Equal(new[] { 1, 2, 3 }, new Renderer[] { pCoin, pShadow, pText }.Select(r => r.sortingOrder));
        Assert.Equal(4, pTop.GetComponent<SpriteRenderer>().sortingOrder);
    }

    static TrebuchetPeasantController CreateSprite(string strName, float fY)
    {
        GameObject pObject = new GameObject(strName);
        pObject.transform.position = new Vector3(0f, fY, 0f);
        return pObject.AddComponent<TrebuchetPeasantController>();
    }

    [Fact]
    public void ALostLevelShowsTheLoseScreen()
    {
        GameObject pCamera = LoadSavesAndCreateCamera();

        // The prefabs the code loads, kept under an inactive holder so only their copies wake.
        Transform pPrefabs = new GameObject("Prefabs").transform;
        pPrefabs.gameObject.SetActive(false);
        GameObject pUI = CreateChild("UI", pPrefabs);
        pUI.AddComponent<Animator>();
        pUI.AddComponent<UIAnimationController>();
        CreateChild("UIContainer", pUI.transform).AddComponent<CanvasGroup>();
        GameObject pLoseContainer = CreateChild("LoseScreenContainer", pPrefabs);
        GameObject pLose = CreateChild("LoseScreen", pLoseContainer.transform);
        pLose.AddComponent<Animator>();
        pLose.AddComponent<LoseScreenController>();
        // Registered by object name, which is the key the UI code loads them under.
        foreach (GameObject pPrefab in new[] { pUI, pLoseContainer }) Resources.Prefabs[pPrefab.name] = pPrefab;
        AddAudioPrefab();
        // Recreated after the prefabs are registered, so the preloader sees them.
        Singleton<PrefabPreloader>.RecreateInstance();

        pCamera.AddComponent<UIController>().ShowLevelFailScreen();

        // GameObject.Find returns only active objects, so this finds the live UI copy, never the
        // prefab under the inactive holder.
        GameObject pCanvas = GameObject.Find("UI");
        Transform pShown = pCanvas.transform.FindChild("LoseScreenContainer(Clone)/LoseScreen");
        // The lose screen copy must be nested inside the live UI and start in its castle-invaded
        // intro state.
        Assert.True(pShown.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CastleInvadedAnimIn"));
        Assert.False(pCanvas.GetComponent<Animator>().GetBool("bShow"));
        // The normal UI is hidden and stops taking input while the lose screen shows.
        Assert.False(pCanvas.transform.FindChild("UIContainer").GetComponent<CanvasGroup>().blocksRaycasts);
    }

    static GameObject LoadSavesAndCreateCamera()
    {
        LoadSaves();
        GameObject pCamera = new GameObject("Camera");
        // Tagged so that Camera.main, which looks up the MainCamera tag, finds it.
        pCamera.tag = "MainCamera";
        pCamera.AddComponent<Camera>();
        return pCamera;
    }

    static GameObject CreateChild(string strName, Transform pParent)
    {
        GameObject pObject = new GameObject(strName);
        // SetParent keeps world position by default, which is fine for these objects at the
        // origin.
        pObject.transform.SetParent(pParent);
        return pObject;
    }
}
