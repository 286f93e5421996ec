/*
 * Connects achievements to game events and keeps the achievement reporter updating every frame.
 * The constructor gets a fail behaviour and a reporter from their locators. It builds the
 * external-event and presence controllers, registers one condition object per achievement as a
 * GameTracker listener, and starts an endless coroutine that calls the reporter's Update once per
 * frame. Every condition gets the same fail behaviour and reporter. Kill and spear-hit data go
 * through two updaters on the raw EnemyDead and EnemyDamaged events, while the matching conditions
 * listen to separate achievement events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AchievementsAndPresenceManager : Singleton<AchievementsAndPresenceManager>
{
    /// <summary>
    /// Enemy types passed to the kill-data updater below; only Dwarf is listed, the same type as
    /// the one kill-count condition.
    /// </summary>
    public static EnemyTypes[] VALID_ENEMIES_IN_KILL_CONDITION = new [] { EnemyTypes.Dwarf };
    /// <summary>
    /// Weapon types passed to the hit-data updater below; only Spear is listed, the same weapon as
    /// the hit-every-enemy condition.
    /// </summary>
    public static WeaponTypes[] VALID_WEAPONS_IN_ENEMY_HIT_CONDITION = new[] { WeaponTypes.Spear };

    /// <summary>
    /// Handed to every condition built in CreateAchievementListeners, along with the reporter
    /// below.
    /// </summary>
    private AchievementReportFailBehaviour m_pAchievementCache;
    private AchievementReporter m_pAchievementReporter;

    public AchievementsAndPresenceManager()
    {
        m_pAchievementCache = AchievementReportFailResourceLocator.GetBehaviour();
        m_pAchievementReporter = AchievementReporterResourceLocator.GetReporter();
        // Neither controller is stored here; each registers its own GameTracker listeners in its
        // constructor.
        var externalEvents = new ExternalEventsController();
        var presence = new PresenceController();
        // Must follow the two assignments above, because the listener setup copies both fields
        // into every condition.
        CreateAchievementListeners();
        // Starts the per-frame loop only after all listeners are registered.
        CoroutineRunner.Execute(Update());
    }

    /// <summary>
    /// Delegates entirely to the reporter's own initialisation check.
    /// </summary>
    public bool IsLoaded()
    {
        return m_pAchievementReporter.IsInitComplete();
    }

    /// <summary>
    /// Loops with no exit condition, giving the reporter one Update per frame at end of frame.
    /// </summary>
    private IEnumerator Update()
    {
        while (true)
        {
            m_pAchievementReporter.Update();
            yield return new WaitForEndOfFrame();
        }
    }

    private void CreateAchievementListeners()
    {
        var pAchievementCache = m_pAchievementCache;
        var pAchievementReporter = m_pAchievementReporter;
        // IDs are looked up by Achievement key, and each condition receives only its own ID.
        var pIDData = Singleton<AchievementIDs>.Instance.GetAchievementIDs();

        {
            // For each CompleteLevelN condition the last argument is one less than N, e.g.
            // CompleteLevel20 gets 19 and CompleteLevel1 gets 0. All seven level conditions listen
            // to the same LevelComplete event, so one completion is checked against each of them.
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel1], pAchievementCache, pAchievementReporter, 0);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel10], pAchievementCache, pAchievementReporter, 9);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel20], pAchievementCache, pAchievementReporter, 19);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel30], pAchievementCache, pAchievementReporter, 29);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel40], pAchievementCache, pAchievementReporter, 39);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteLevel50], pAchievementCache, pAchievementReporter, 49);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Takes 10 as its level value, outside the one-less-than-N pattern of the six
            // conditions above.
            var pCondition = new LevelCompleteAchievementCondition(pIDData[Achievement.CompleteNightLevel], pAchievementCache, pAchievementReporter, 10);
            Singleton<GameTracker>.Instance.AddListener("LevelComplete", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Takes the list of weapons with upgrades, while the three conditions below each take
            // a single weapon type's name as a string.
            var pCondition = new UpgradesPurchasedAchievementCondition(pIDData[Achievement.BuyAllUpgrades], pAchievementCache, pAchievementReporter, Singleton<AllUpgradeInfo>.Instance.GetWeaponsWithUpgrades());
            Singleton<GameTracker>.Instance.AddListener("PurchasedUpgrade", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new UpgradesPurchasedAchievementCondition(pIDData[Achievement.FullyUpgradeBow], pAchievementCache, pAchievementReporter, WeaponTypes.Arrow.ToString());
            Singleton<GameTracker>.Instance.AddListener("PurchasedUpgrade", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new UpgradesPurchasedAchievementCondition(pIDData[Achievement.FullyUpgradeSpear], pAchievementCache, pAchievementReporter, WeaponTypes.Spear.ToString());
            Singleton<GameTracker>.Instance.AddListener("PurchasedUpgrade", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new UpgradesPurchasedAchievementCondition(pIDData[Achievement.FullyUpgradeCrossbow], pAchievementCache, pAchievementReporter, WeaponTypes.CrossBow.ToString());
            Singleton<GameTracker>.Instance.AddListener("PurchasedUpgrade", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Three thresholds, 50, 100 and 150, all on the same StarConditionsUpdated event.
            var pCondition = new StarConditionsMetAchievement(pIDData[Achievement.Collect50Stars], pAchievementCache, pAchievementReporter, 50);
            Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new StarConditionsMetAchievement(pIDData[Achievement.Collect100Stars], pAchievementCache, pAchievementReporter, 100);
            Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new StarConditionsMetAchievement(pIDData[Achievement.Collect150Stars], pAchievementCache, pAchievementReporter, 150);
            Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Takes the level type name TimeTrial and a count of 3.
            var pCondition = new StarConditionsMetOnLevelTypeAchievementCondition(pIDData[Achievement.Collect3StarsTimeLevel], pAchievementCache, pAchievementReporter, "TimeTrial", 3);
            Singleton<GameTracker>.Instance.AddListener("StarConditionsUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new WeaponUnlockedAchievementCondition(pIDData[Achievement.UnlockTheSpear], pAchievementCache, pAchievementReporter, WeaponTypes.Spear);
            Singleton<GameTracker>.Instance.AddListener("WeaponUnlocked", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Listens to AchievementEnemyDeadUpdated, not the raw EnemyDead event, which goes to
            // the updater near the end of this method.
            var pCondition = new EnemiesKilledAchievementCondition(pIDData[Achievement.Defeat50Dwarves], pAchievementCache, pAchievementReporter, EnemyTypes.Dwarf, 50);
            Singleton<GameTracker>.Instance.AddListener("AchievementEnemyDeadUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            var pCondition = new KnockDwarfOffHogAchievementCondition(pIDData[Achievement.KnockHogOffDwarf], pAchievementCache, pAchievementReporter);
            Singleton<GameTracker>.Instance.AddListener("DwarfKnockedOffHog", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // Gets eight enemy types plus the Spear weapon and listens to
            // AchievementEnemyDamageUpdated, not the raw EnemyDamaged event.
            var pCondition = new EnemiesHitWithWeaponAchievementCondition(pIDData[Achievement.HitEveryEnemyWithSpear], pAchievementCache, pAchievementReporter, new [] { EnemyTypes.BasicEnemy, EnemyTypes.Dwarf, EnemyTypes.Knight, EnemyTypes.Jester, EnemyTypes.Wizard, EnemyTypes.Hog, EnemyTypes.Executioner, EnemyTypes.Digger }, WeaponTypes.Spear);
            Singleton<GameTracker>.Instance.AddListener("AchievementEnemyDamageUpdated", (GameTracker.CallBack)pCondition.Update);
        }

        {
            // The updaters take the raw events and are given the static arrays at the top of the
            // class.
            var pUpdater = new EnemyKilledAchievementDataUpdater(VALID_ENEMIES_IN_KILL_CONDITION);
            Singleton<GameTracker>.Instance.AddListener("EnemyDead", (GameTracker.CallBack)pUpdater.EnemyKilled);
        }

        {
            var pUpdater = new EnemyHitWithWeaponAchievementDataUpdater(VALID_WEAPONS_IN_ENEMY_HIT_CONDITION);
            // Passed as a method group without the explicit CallBack cast used above; C# converts
            // it to AddListener's delegate type.
            Singleton<GameTracker>.Instance.AddListener("EnemyDamaged", (pUpdater.EnemyHitWithWeapon));
        }
    }
}
