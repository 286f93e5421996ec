/*
 * Holds static tables of prefabs to load, grouped as menu, unlock, in-game, regular enemies and
 * bosses. Each PrefabToLoad pairs a string key with a relative path, where the key is the Prefabs
 * member name or, for enemies, ENEMY_PREFIX plus the EnemyTypes member name. PrefabGroupToLoad
 * bundles several entries under one parent key, so a boss entry can carry its projectiles and
 * extra units with it. The arrays are static readonly and are built once when the class is first
 * used.
 */
using UnityEngine;

public class PrefabPreloaderData
{
    /// <summary>
    /// Put in front of every EnemyTypes name to form a key, so an enemy and a Prefabs member with
    /// the same name still get different keys; for example, EnemyTypes.Dwarf becomes "EnemyDwarf".
    /// </summary>
    public const string ENEMY_PREFIX = "Enemy";

    /// <summary>
    /// Keys come from the Prefabs names while paths can differ: Prefabs.LevelSelectScroll maps to
    /// "LevelSelectScroll", but LevelSelectSave maps to "LevelSelectSaveSettings".
    /// </summary>
    public static readonly PrefabToLoad[] MENU_ESSENTIAL = new PrefabToLoad[]{
        new PrefabToLoad(Prefabs.LevelSelectSave, "LevelSelectSaveSettings"),
        new PrefabToLoad(Prefabs.LevelSelectScroll, "LevelSelectScroll"),
        new PrefabToLoad(Prefabs.LevelSelectSettings, "LevelSelectSettings"),
        new PrefabToLoad(Prefabs.LevelSelectResolution, "LevelSelectMonitorSettings")
    };

    /// <summary>
    /// The trailing comma after the last entry is allowed in a C# array initialiser and adds no
    /// element, so this array holds four entries.
    /// </summary>
    public static readonly PrefabToLoad[] UNLOCK_ESSENTIAL = new PrefabToLoad[]{
        new PrefabToLoad(Prefabs.UnlockCrossBow, "Crossbow"),
        new PrefabToLoad(Prefabs.UnlockFlameArrow, "ArrowAltFire"),
        new PrefabToLoad(Prefabs.UnlockSlingshot, "SlingShot"),
        new PrefabToLoad(Prefabs.UnlockSpear, "Spear"),
    };

    /// <summary>
    /// Paths with a slash point into a subfolder, and a key need not match its path; for example,
    /// Prefabs.JesterBomb uses "Projectiles/BombContainer".
    /// </summary>
    public static readonly PrefabToLoad[] IN_GAME_ESSENTIAL = new PrefabToLoad[]{
        new PrefabToLoad(Prefabs.AngryBubble, "AngryBubble"),
        new PrefabToLoad(Prefabs.Arrow, "ArrowContainer"),
        new PrefabToLoad(Prefabs.Coin, "CoinContainer"),
        new PrefabToLoad(Prefabs.CoinBag, "CoinBagContainer"),
        new PrefabToLoad(Prefabs.CoinTower, "CoinTowerContainer"),
        new PrefabToLoad(Prefabs.Conversation, "ConversationContainer"),
        new PrefabToLoad(Prefabs.Crossbow, "CrossBowBoltContainer"),
        new PrefabToLoad(Prefabs.DragonFireball, "Projectiles/DragonFireballContainer"),
        new PrefabToLoad(Prefabs.FlameArrow, "FlameArrowContainer"),
        new PrefabToLoad(Prefabs.InGameUI, "UI"),
        new PrefabToLoad(Prefabs.JesterBomb, "Projectiles/BombContainer"),
        new PrefabToLoad(Prefabs.LoseScreen, "LoseScreenContainer"),
        new PrefabToLoad(Prefabs.MonkBarrel, "Projectiles/BarrelContainer"),
        new PrefabToLoad(Prefabs.MonkPint, "Projectiles/PintContainer"),
        new PrefabToLoad(Prefabs.PauseMenu, "PauseMenu"),
        new PrefabToLoad(Prefabs.SlingshotStone, "StoneContainer"),
        new PrefabToLoad(Prefabs.SlingshotStoneCreator, "SlingshotStoneCreator"),
        new PrefabToLoad(Prefabs.Spear, "SpearContainer"),
        new PrefabToLoad(Prefabs.SpriteMaterial, "SpriteMat"),
        new PrefabToLoad(Prefabs.SpriteLightMaterial, "SpriteLight"),
        new PrefabToLoad(Prefabs.SpriteDiffuseMaterial, "SpriteDiffuse"),
        new PrefabToLoad(Prefabs.WaitToContinue, "Conversation/ContinueAnims/WaitToContinueStandalone"),
        new PrefabToLoad(Prefabs.WinScreen, "WinScreenContainer"),
        new PrefabToLoad(Prefabs.WizardProjectile, "Projectiles/WizardProjectile"),
    };

    /// <summary>
    /// Single entries rather than groups, each keyed as ENEMY_PREFIX plus its EnemyTypes name; for
    /// example, BasicEnemy gives the key "EnemyBasicEnemy" for "BasicEnemyContainer".
    /// </summary>
    public static readonly PrefabToLoad[] ENEMIES_TO_LOAD = new PrefabToLoad[]{
        new PrefabToLoad(EnemyTypes.BasicEnemy, "BasicEnemyContainer"),
        new PrefabToLoad(EnemyTypes.Dwarf, "DwarfContainer"),
        new PrefabToLoad(EnemyTypes.Jester, "JesterContainer"),
        new PrefabToLoad(EnemyTypes.Knight, "KnightContainer"),
        new PrefabToLoad(EnemyTypes.Wizard, "WizardContainer"),
        new PrefabToLoad(EnemyTypes.NightPeasant, "NightPeasantContainer"),
        new PrefabToLoad(EnemyTypes.NightDwarf, "NightDwarfContainer"),
        new PrefabToLoad(EnemyTypes.NightKnight, "NightKnightContainer"),
        new PrefabToLoad(EnemyTypes.Executioner, "ExecutionerContainer"),
        new PrefabToLoad(EnemyTypes.HornBlower, "HornBlowerContainer"),
        new PrefabToLoad(EnemyTypes.Hog, "HogContainer"),
        new PrefabToLoad(EnemyTypes.Digger, "DiggerContainer"),
        new PrefabToLoad(EnemyTypes.Monk, "MonkContainer")
    };

    /// <summary>
    /// In every group the parent key equals the key of the group's first entry, so Dragon gives
    /// "EnemyDragon" for both. Later entries add what that boss uses and can mix key kinds: in the
    /// King group, ThroneKnight becomes "EnemyThroneKnight", while KingArrow stays "KingArrow".
    /// </summary>
    public static readonly PrefabGroupToLoad[] BOSSES_TO_LOAD = new PrefabGroupToLoad[]{
        new PrefabGroupToLoad(
            EnemyTypes.Dragon,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.Dragon, "DragonContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.HardDragon,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.HardDragon, "HardDragonContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.Troll,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.Troll, "TrollContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.HardTroll,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.HardTroll, "HardTrollContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.NegaArcher,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.NegaArcher, "ArcherContainer"),
                new PrefabToLoad(Prefabs.NegaArcherArrow, "Projectiles/NegaArcherArrowContainer"),
                new PrefabToLoad(Prefabs.NegaArcherCrossbow, "Projectiles/NegaArcherCrossBowBoltContainer"),
                new PrefabToLoad(Prefabs.NegaArcherPumpkin, "PumpkinContainer"),
                new PrefabToLoad(Prefabs.NegaArcherSpear, "Projectiles/NegaArcherSpearContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.Commander,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.Commander, "CommanderContainer"),
                new PrefabToLoad(EnemyTypes.BatteringRam, "BatteringRam/BatteringRamContainer"),
                new PrefabToLoad(EnemyTypes.BatteringPeasant, "BatteringRam/PeasantBatteringContainer"),
                new PrefabToLoad(EnemyTypes.BatteringDwarf, "BatteringRam/DwarfBatteringRamContainer"),
                new PrefabToLoad(EnemyTypes.Trebuchet, "Trebuchet/TrebuchetContainer"),
            }
        ),
        new PrefabGroupToLoad(
            EnemyTypes.King,
            new PrefabToLoad[]{
                new PrefabToLoad(EnemyTypes.King, "KingContainer"),
                new PrefabToLoad(Prefabs.KingArrow, "Projectiles/ThroneArrowContainer"),
                new PrefabToLoad(Prefabs.KingBomb, "Projectiles/ThroneBombContainer"),
                new PrefabToLoad(Prefabs.KingChicken, "Projectiles/ThroneChickenContainer"),
                new PrefabToLoad(EnemyTypes.ThroneKnight, "ThroneKnightContainer"),
            }
        ),
    };
}

/// <summary>
/// One key-and-path pair; both fields are public and can be changed after construction.
/// </summary>
public class PrefabToLoad
{
    public string strPrefabType;
    public string strPrefabPath;

    /// <summary>
    /// Uses the Prefabs member name unchanged; for example, Prefabs.WinScreen gives "WinScreen".
    /// </summary>
    public PrefabToLoad(Prefabs ePrefabType, string strPrefabPath)
    {
        strPrefabType = ePrefabType.ToString();
        this.strPrefabPath = strPrefabPath;
    }

    /// <summary>
    /// Adds ENEMY_PREFIX in front of the enemy name; for example, EnemyTypes.Hog gives "EnemyHog".
    /// </summary>
    public PrefabToLoad(EnemyTypes eEnemyType, string strPrefabPath)
    {
        strPrefabType = PrefabPreloaderData.ENEMY_PREFIX + eEnemyType.ToString();
        this.strPrefabPath = strPrefabPath;
    }
}

/// <summary>
/// A set of entries loaded together under one parent key.
/// </summary>
public class PrefabGroupToLoad
{
    public string strPrefabParentType;
    /// <summary>
    /// Holds the caller's array itself rather than a copy, so later changes to that array show
    /// through here.
    /// </summary>
    public PrefabToLoad[] pPrefabsToLoad;

    /// <summary>
    /// Takes the parent key as given, with no ENEMY_PREFIX added; the tables above use only the
    /// EnemyTypes overload.
    /// </summary>
    public PrefabGroupToLoad(string strPrefabParentType, PrefabToLoad[] pPrefabs)
    {
        this.strPrefabParentType = strPrefabParentType;
        pPrefabsToLoad = pPrefabs;
    }

    /// <summary>
    /// Builds the parent key the same way as PrefabToLoad's enemy constructor, so a group and its
    /// matching entry share one key.
    /// </summary>
    public PrefabGroupToLoad(EnemyTypes eEnemyType, PrefabToLoad[] pPrefabs)
    {
        strPrefabParentType = PrefabPreloaderData.ENEMY_PREFIX + eEnemyType.ToString();
        pPrefabsToLoad = pPrefabs;
    }
}
