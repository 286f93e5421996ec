/*
 * Runs a battering ram that carries crew enemies and steps through the command cycle in
 * BatteringRamCommandOrder, updating only the current command each frame. Initialise installs the
 * first command, and CreateEnemies must run before any crew member can die. Crew members are built
 * by the level creator, parented to named slots and sorted into top and bottom lists. When one
 * side is emptied, the rest of the crew is force-killed and the ram switches to its die command.
 * After every forced death has reported, the ram drops its coins and raises its own EnemyDead.
 * Otherwise, a kill that leaves an odd crew count sends the ram into retreat.
 */
using UnityEngine;
using System.Collections.Generic;

public class BatteringRamController : EnemyBase
{
    const float DIST_TO_BOTTOM = 1;

    BatteringRamCommandBase m_pCurrentCommand = null;
    /// <summary>
    /// Index of the next command to install, not the one running. It wraps to 0 at the end of
    /// ORDER.
    /// </summary>
    int m_iCommandIndex = 0;

    List<GameObject> m_pAliveTopEnemies;
    List<GameObject> m_pAliveBottomEnemies;

    /// <summary>
    /// Counts forced crew deaths whose EnemyDead has not yet fired.
    /// </summary>
    int m_iDeathsRequired = 0;

    public override void Initialise()
    {
        base.Initialise(DIST_TO_BOTTOM, EnemyTypes.BatteringRam);

        // At index 0 this installs AttackWall and moves the index to 1. UpdateEnemy dereferences
        // m_pCurrentCommand, so this must run before the first update.
        CommandComplete();
    }

    public void CreateEnemies(BatteringRamEnemyPosition[] pPositions)
    {
        // EnemyKilled reads these lists, so they must exist before any crew member dies.
        m_pAliveTopEnemies = new List<GameObject>();
        m_pAliveBottomEnemies = new List<GameObject>();

        foreach (BatteringRamEnemyPosition pPosition in pPositions)
        {
            CreateEnemy(pPosition);
        }
    }

    void CreateEnemy(BatteringRamEnemyPosition pPosition)
    {
        // get enemy from level controller
        LevelController pController = Camera.main.GetComponent<LevelController>();
        // If the creator returns null, that slot is skipped and the crew member counts toward
        // neither side.
        EnemyBase pEnemy = pController.GetCurrentLevelCreator().CreateAndSortEnemy(pPosition.eEnemy, 0.0f, 0.0f, string.Empty);

        if (pEnemy != null)
        {
            // register for death event.
            pEnemy.EnemyDead += EnemyKilled;

            // setup anim
            GameObject pEnemyGO = pEnemy.gameObject;

            // set parent & get position
            Transform pParent = transform.FindChild("Positions/" + pPosition.ePos.ToString());
            // The slot path comes from the enum name, for example "Positions/TopPos1". Passing
            // false keeps the local values, so pOffset is relative to that slot.
            pEnemyGO.transform.SetParent(pParent, false);
            pEnemyGO.transform.localPosition = pPosition.pOffset;

            // sort out setup behaviour.
            pEnemy.ProvideSetupBehaviour(new InitialSetUpDummy());

            // set anim
            Animator pAnim = pEnemyGO.GetComponent<Animator>();
			// Any position whose enum name contains "Top" counts as top. Every other name counts
			// as bottom.
			if (pPosition.ePos.ToString().Contains("Top"))
            {
                pAnim.SetBool("bTop", true);
                m_pAliveTopEnemies.Add(pEnemyGO);
            }
            else
            {
                pAnim.SetBool("bBottom", true);
                m_pAliveBottomEnemies.Add(pEnemyGO);
            }

        }
    }

    void SwitchCommand(BatteringRamCommandBase pNewCommand)
    {
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;

        pNewCommand.Init();

        m_pCurrentCommand = pNewCommand;
    }

    void CommandComplete()
    {
        // At index 1 this builds a Retreat command, and IncreaseCommandIndex then wraps the index
        // to 0.
        BatteringRamCommands eCommand = BatteringRamCommandOrder.ORDER[m_iCommandIndex];

        switch (eCommand)
        {
            case BatteringRamCommands.AttackWall:
                SwitchCommand(new BatteringRamAttackWallCommand(m_pAnimator, transform, m_pEnemyStats));
                break;

            case BatteringRamCommands.Retreat:
                SwitchCommand(new BatteringRamRetreatCommand(transform));
                break;
        }

        IncreaseCommandIndex();
    }

    void IncreaseCommandIndex()
    {
        m_iCommandIndex++;

        if (m_iCommandIndex >= BatteringRamCommandOrder.ORDER.Length)
        {
            m_iCommandIndex = 0;
        }
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        m_pCurrentCommand.Update(fDeltaTime);
    }

    void EnemyKilled(GameObject pEnemy, EnemyTypes pEnemyType)
    {
        // remove sorting logic.
        ClearSortingData();

        // remove from lists.
        m_pAliveTopEnemies.Remove(pEnemy);
        // A crew member is removed from both lists; removal from the list that lacks it does
        // nothing. With 4 top and 4 bottom, the fourth top kill empties that side and force-kills
        // all the bottom crew.
        m_pAliveBottomEnemies.Remove(pEnemy);

        // check all dead.
        if (m_pAliveTopEnemies.Count == 0 || m_pAliveBottomEnemies.Count == 0)
        {
            // create dummy weapon
            GameObject pWeaponGO = new GameObject();
            DummyWeapon pWeapon = pWeaponGO.AddComponent<DummyWeapon>();

            foreach (GameObject pTopEnemy in m_pAliveTopEnemies)
            {
                ForceEnemyDeath(pTopEnemy, pWeapon);
            }
            m_pAliveTopEnemies.Clear();

            foreach (GameObject pBottomEnemy in m_pAliveBottomEnemies)
            {
                ForceEnemyDeath(pBottomEnemy, pWeapon);
            }
            m_pAliveBottomEnemies.Clear();

            SwitchCommand(new BatteringRamDieCommand(m_pAnimator));
        }
        // odd number of enemies left, retreat
        else if((m_pAliveTopEnemies.Count + m_pAliveBottomEnemies.Count) % 2 == 1)
        {
            // Going from 8 crew to 7 triggers a retreat, while 7 to 6 does not. When the retreat
            // completes, the command installed next is whatever m_iCommandIndex points at, which
            // is not always AttackWall.
            SwitchCommand(new BatteringRamRetreatCommand(transform));
        }
    }

    void ForceEnemyDeath(GameObject pEnemy, Weapon pDummyWeapon)
    {
        // The handlers are swapped so the forced death counts down m_iDeathsRequired instead of
        // re-entering EnemyKilled. Each crew object needs a component implementing
        // InstantlyKillableEnemy.
        pEnemy.GetComponent<EnemyBase>().EnemyDead -= EnemyKilled;
        pEnemy.GetComponent<InstantlyKillableEnemy>().ForceDeath(pDummyWeapon);
        pEnemy.GetComponent<EnemyBase>().EnemyDead += OnDeathAnimComplete;
        m_iDeathsRequired++;
    }

    void OnDeathAnimComplete(GameObject pEnemy, EnemyTypes eEnemyType)
    {
        m_iDeathsRequired--;

        if (m_iDeathsRequired <= 0)
        {
            AllDeathAnimsComplete();
        }
    }

    void AllDeathAnimsComplete()
    {
        // The coin count comes from the ram's own stats, and the coins drop at the ram's position.
        CreateCoin(new Vector2(transform.position.x, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.BatteringRam);
    }
}
