using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static NegaArcherPosition;

/// <summary>
/// The enemies in a level: the bosses' command order and the damage the player's crossbow bolts do.
/// The tests send the animation events (SendMessageToCommand, EndDeathAnim) as the animator would.
/// </summary>
public class EnemyTests : GameTest
{
    private readonly List<string> m_pEvents = new List<string>();
    private readonly List<EnemyTypes> m_pSpawned;

    public EnemyTests()
    {
        new GameObject("Persist").AddComponent<CoroutineRunner>();
        Singleton<GameTracker>.RecreateInstance();
        Singleton<GameTracker>.Instance.AddListener(GameTrackerEventTypes.ALL, (strEvent, pParams) => m_pEvents.Add(strEvent + "(" + pParams + ")"));
        Singleton<AllEnemyData>.RecreateInstance();
        Singleton<AllUpgradeInfo>.RecreateInstance();
        Singleton<SaveDataManager>.RecreateInstance();
        RunUntil(() => Singleton<SaveDataManager>.Instance.IsLoaded());

        m_pSpawned = MakeLevelCamera();
    }

    private static void RunUntil(Func<bool> pDone)
    {
        for (int i = 0; i < 6000 && !pDone(); i++)
        {
            Engine.Step();
        }
        Assert.True(pDone());
    }

    /// <summary>
    /// An enemy prefab with the children every enemy looks up: its health bar and hit particles.
    /// </summary>
    private static T MakeEnemy<T>(string strName, Vector2 pPosition) where T : EnemyBase
    {
        GameObject pEnemy = new GameObject(strName, typeof(Animator));
        pEnemy.transform.position = pPosition;
        AddChild(pEnemy, "HealthBarContainer/HealthBar");
        AddChild(pEnemy, "HealthBarContainer").AddComponent<HealthBarController>();
        AddChild(pEnemy, "Particles").AddComponent<ParticleSystem>();
        return pEnemy.AddComponent<T>();
    }

    /// <summary>
    /// Fires iCount of the player's crossbow bolts into pTarget, whose trigger gets each bolt's
    /// collider as the physics would give it on contact.
    /// </summary>
    private static void Shoot(GameObject pTarget, int iCount)
    {
        List<Collider2D> pBolts = new List<Collider2D>();
        for (int i = 0; i < iCount; i++)
        {
            GameObject pBolt = AddChild(new GameObject("CrossBowContainer"), "CrossBow");
            pBolt.AddComponent<Animator>();
            pBolt.AddComponent<WeaponAnimationController>();
            pBolts.Add(pBolt.AddComponent<BoxCollider2D>());
            pBolt.transform.parent.gameObject.AddComponent<CrossBowController>();
        }
        Engine.Step();
        foreach (Collider2D pBolt in pBolts)
        {
            pTarget.SendMessage("OnTriggerEnter2D", pBolt);
        }
    }

    [Fact]
    public void EnemyHitByABoltLosesItsDamageTimesTheMultiplierAndDiesAtZeroAloneOfItsPrefabsCopies()
    {
        Singleton<AllEnemyData>.Instance.GetEnemyData(EnemyTypes.BasicEnemy).pWeaponEffectMultiplier[WeaponTypes.CrossBow] = 1.2f;
        BasicEnemyController pPrefab = MakeEnemy<BasicEnemyController>("BasicEnemy", new Vector2(20f, 0f));
        Resources.Prefabs["BasicEnemy"] = pPrefab.gameObject;
        BasicEnemyController pPeasant = UnityEngine.Object.Instantiate(pPrefab);
        BasicEnemyController pOther = UnityEngine.Object.Instantiate(pPrefab);
        List<EnemyTypes> pDead = new List<EnemyTypes>();
        pPeasant.EnemyDead += (pObject, eType) => pDead.Add(eType);
        pPeasant.Initialise();
        pOther.Initialise();

        // 20 health, bolt damage 15 × 1.2.
        Shoot(pPeasant.gameObject, 1);
        Assert.Equal(2, pPeasant.GetHealth());
        Assert.False(pPeasant.GetAnimator().GetBool("bDead"));

        // The second bolt kills it; the third finds it dying and does nothing.
        Shoot(pPeasant.gameObject, 2);
        Assert.Equal(-16, pPeasant.GetHealth());
        Assert.True(pPeasant.GetAnimator().GetBool("bDead"));
        Assert.Equal(new[] { "EnemyDead(BasicEnemy)" }, m_pEvents.Where(e => e.StartsWith("EnemyDead(")));

        pPeasant.SendMessage("EndDeathAnim");
        Assert.Equal(new[] { EnemyTypes.BasicEnemy }, pDead);

        // The other copy of the prefab is still alive and walking.
        float fX = pOther.transform.position.x;
        Engine.Run(10);
        Assert.Equal(20, pOther.GetHealth());
        Assert.False(pOther.GetAnimator().GetBool("bDead"));
        Assert.True(pOther.transform.position.x < fX);
    }

    [Fact]
    public void DragonFollowsThePatternOfItsHealthAndSummonsForItsDifficulty()
    {
        DragonEnemyController pDragon = MakeEnemy<DragonEnemyController>("HardDragon", new Vector2(17f, 0f));
        foreach (string strWing in new[] { "LeftWing", "LeftWing/LeftWingOutline", "RightWing", "RightWing/RightWingOutline" })
        {
            AddChild(pDragon.gameObject, "Dragon/Body/" + strWing).AddComponent<SpriteRenderer>();
        }
        GameObject pBlackEye = AddChild(pDragon.gameObject, "Dragon/Head/HeadTop/BlackEye");
        pBlackEye.SetActive(false);
        pDragon.m_eDifficulty = DragonEnemyController.DragonType.Hard;
        pDragon.Initialise();
        Animator pAnimator = pDragon.GetAnimator();

        // Full health (900): it headbutts; two bolts turn the charge back, and 13 bring it under 80%.
        RunUntil(() => pAnimator.GetBool("HeadButt"));
        Assert.Empty(m_pSpawned);
        Shoot(pDragon.gameObject, 13);
        Assert.True(pBlackEye.activeSelf);

        // Under 80% it summons first, the hard dragon's peasants and hogs.
        EnemyTypes[] pSummon = { EnemyTypes.BasicEnemy, EnemyTypes.Hog, EnemyTypes.BasicEnemy, EnemyTypes.Hog, EnemyTypes.BasicEnemy };
        RunUntil(() => m_pSpawned.Count > 0);
        Assert.Equal(pSummon, m_pSpawned);

        // Under 40% the hard pattern goes on from the next step, another summon.
        Shoot(pDragon.gameObject, 24);
        RunUntil(() => m_pSpawned.Count > 5);
        Assert.Equal(pSummon.Concat(pSummon), m_pSpawned);
    }

    /// <summary>
    /// The positions the archer stops at in the next iCount moves.
    /// </summary>
    private static List<NegaArcherPosition> RunThroughPositions(Transform pArcher, int iCount)
    {
        List<NegaArcherPosition> pVisited = new List<NegaArcherPosition>();
        Vector2 pLast = pArcher.position;
        RunUntil(() =>
        {
            int iPosition = Array.IndexOf(NegaArcherPositions.POSITIONS, (Vector2)pArcher.position);
            if (iPosition >= 0 && (Vector2)pArcher.position != pLast)
            {
                pVisited.Add((NegaArcherPosition)iPosition);
            }
            pLast = pArcher.position;
            return pVisited.Count == iCount;
        });
        return pVisited;
    }

    [Fact]
    public void NegaArcherFollowsThePatternOfItsHealth()
    {
        Resources.Prefabs["Cover/ArcherCover"] = new GameObject("ArcherCover");
        NegaArcherController pArcher = MakeEnemy<NegaArcherController>("NegaArcher", new Vector2(20f, 0f));
        pArcher.Initialise();

        // Full health: the bow pattern, from the top down.
        List<NegaArcherPosition> pVisited = RunThroughPositions(pArcher.transform, 3);

        // Under 85% of 600 it walks back to the centre and rages, then runs the crossbow pattern faster.
        Shoot(pArcher.gameObject, 7);
        pVisited.AddRange(RunThroughPositions(pArcher.transform, 1));
        Assert.True(pArcher.GetAnimator().GetBool("bAnger"));
        pArcher.SendMessageToCommand("AngerComplete");
        pVisited.AddRange(RunThroughPositions(pArcher.transform, 7));

        Assert.Equal(new[] { TopBack, CentreBack, BottomBack, CentreBack, BottomBack, BottomForward, BottomBaleFront, CentreFront, TopBaleFront, TopForward, TopBack }, pVisited);
        Assert.Equal(1.2f, pArcher.GetAnimator().speed);
    }

    [Fact]
    public void CommanderFollowsThePatternOfItsHealth()
    {
        CommanderController pCommander = MakeEnemy<CommanderController>("Commander", new Vector2(20f, 0f));
        pCommander.Initialise();
        Assert.Equal(Enumerable.Repeat(EnemyTypes.Trebuchet, 5), m_pSpawned);

        // Full health: a knight charge first.
        RunUntil(() => m_pSpawned.Count > 5);
        Assert.Equal(new[] { EnemyTypes.Knight, EnemyTypes.Knight }, m_pSpawned.Skip(5));
        pCommander.SendMessageToCommand("AnimationComplete");

        // Under 90% of 600 the move under way ends, then the battering ram pattern starts behind the shield.
        Shoot(pCommander.gameObject, 5);
        RunUntil(() => m_pSpawned.Count > 7);
        Assert.Equal(EnemyTypes.BatteringRam, m_pSpawned[7]);
        Assert.True(pCommander.GetAnimator().GetBool("bShield"));

        // Hit under 90% during its charge, it gives the charge up and goes straight to the shield,
        // not behind the knights first.
        CommanderController pCharging = MakeEnemy<CommanderController>("Commander", new Vector2(20f, 0f));
        pCharging.Initialise();
        RunUntil(() => pCharging.GetAnimator().GetBool("bCharge"));
        Shoot(pCharging.gameObject, 5);
        bool bBehindKnights = false;
        RunUntil(() =>
        {
            bBehindKnights |= (Vector2)pCharging.transform.position == CommanderPositions.POSITIONS[(int)CommanderPosition.BehindKnight];
            return pCharging.GetAnimator().GetBool("bShield");
        });
        Assert.False(bBehindKnights);
    }

    [Fact]
    public void ExecutionerJumpsInUntilTheWallIsInReachThenAttacks()
    {
        ExecutionerController pExecutioner = MakeEnemy<ExecutionerController>("Executioner", new Vector2(20.5f, 0f));
        AddChild(pExecutioner.gameObject, "Executioner").AddComponent<EnemyColliderListener>();
        pExecutioner.Initialise();
        Animator pAnimator = pExecutioner.GetAnimator();
        RunUntil(() => pAnimator.GetBool("bJump"));

        // Out of reach after the jump, it jumps again; in reach after that one, it attacks.
        pExecutioner.SendMessageToCommand("FinishAnim");
        Assert.True(pAnimator.GetBool("bJump"));
        Assert.False(pAnimator.GetBool("bAttack"));
        pExecutioner.transform.position = new Vector2(3f, 0f);
        pExecutioner.SendMessageToCommand("FinishAnim");
        Assert.True(pAnimator.GetBool("bAttack"));
    }

    [Fact]
    public void KingFollowsThePatternOfItsHealth()
    {
        const string THRONE = "KingAndThrone/Throne/";
        KingController pKing = MakeEnemy<KingController>("King", new Vector2(17f, 0f));
        foreach (string strPart in new[] { "Throne", "BackCogs", "ThroneLegs", "ThroneBase/DashLegs/DashLegRight/TopSection/BottomSection/Foot" })
        {
            AddChild(pKing.gameObject, THRONE + strPart).AddComponent<BoxCollider2D>();
        }
        pKing.Initialise();
        Animator pAnimator = pKing.GetAnimator();
        Assert.Equal(new[] { EnemyTypes.ThroneKnight, EnemyTypes.ThroneKnight }, m_pSpawned);
        Assert.True(pAnimator.GetBool("bDrumstick"));

        // Full health: it wanders with its drumstick, then summons dwarves.
        RunUntil(() => pAnimator.GetBool("bSummon"));
        pKing.SendMessageToCommand("SummonEnemies");
        pKing.SendMessageToCommand("AnimationComplete");
        Assert.Equal(new[] { EnemyTypes.Dwarf, EnemyTypes.Dwarf, EnemyTypes.Dwarf }, m_pSpawned.Skip(2));

        // Under 85% of 1000 it drops what it holds and transforms, then starts dashing.
        Shoot(AddChild(pKing.gameObject, THRONE + "BackCogs"), 11);
        Engine.Step();
        Assert.True(pAnimator.GetBool("bTransform"));
        Assert.False(pAnimator.GetBool("bDrumstick"));
        pKing.SendMessageToCommand("AnimationComplete");
        Assert.Contains("KingTransformed()", m_pEvents);
        RunUntil(() => pAnimator.GetBool("bDash"));

        // Each of the dash's three jumps takes its second from where it starts.
        pKing.SendMessageToCommand("AnimationComplete");
        foreach (KingPosition ePosition in new[] { KingPosition.JumpPos1, KingPosition.JumpPos2, KingPosition.JumpPos3 })
        {
            Vector2 pDestination = KingPositions.POSITIONS[(int)ePosition];
            pKing.SendMessageToCommand(KingJumpCommand.MOVEMENT_START);
            Engine.Run(55);
            Assert.NotEqual(pDestination, (Vector2)pKing.transform.position);
            Engine.Run(10);
            Assert.Equal(pDestination, (Vector2)pKing.transform.position);
        }
    }
}
