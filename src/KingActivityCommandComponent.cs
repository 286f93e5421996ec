using UnityEngine;
using System;

/// <summary>
/// Uses the 'KingCommands' to work out which 'KingCommandBase' is to be executed.
/// Handles switching between 'KingCommandBase' objects
/// </summary>
public class KingActivityCommandComponent : KingCommandComponent
{
    private KingPatternOrderBase m_pCurrentPattern; // Contains the order in which commands are executed
    private Transform m_pTrans; // Reference to enemy's transform
    private Animator m_pAnimator; // Reference to enemy's animator
    private KingEnemyCreatorComponent m_pEnemies; // Reference to the enemy spawner

    private AllEnemyData.EnemyStatistics m_pStats; // Model data for projectiles
    
    //Called when the pattern changes
    public Action<KingWeaponPattern> OnPatternChanged = delegate { };

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pTrans">Enemy's transform</param>
    /// <param name="pAnim">Enemy's animator</param>
    /// <param name="pStats">Enemy's model data</param>
    /// <param name="pPattern">Initial pattern the enemy is to follow</param>
    /// <param name="pEnemies">Enemy spawner</param>
    public KingActivityCommandComponent(Transform pTrans, Animator pAnim, AllEnemyData.EnemyStatistics pStats,
        KingPatternOrderBase pPattern, KingEnemyCreatorComponent pEnemies)
    {
        //Set members
        m_pTrans = pTrans;
        m_pAnimator = pAnim;
        // The pattern and other members are set before the kick-off call below, because
        // CommandComplete reads the pattern at both indexes, which start at 0.
        m_pCurrentPattern = pPattern;
        m_pEnemies = pEnemies;
        m_pStats = pStats;

        // Without this no command would exist, and the first Update or HandleMessage would find no
        // current command.
        CommandComplete();      //Mock command complete to kick off a command
    }

    /// <summary>
    /// Called by 'KingCommandBase' when they've finished running
    /// </summary>
    public override void CommandComplete()
    {        
        //Get command
        KingCommands pCommand = m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder()[m_iCommandIndex];

        //Switch command/create appropriate commands
        switch (pCommand)
        {
            // A finished command calls CommandComplete again through SwitchCommand's subscription,
            // so the pattern keeps running by itself.
            case KingCommands.Wander:
                {
                    SwitchCommand(new KingMoveCommand(m_pAnimator, m_pTrans, KingPosition.Random, KingMoveTypes.Smooth));
                    break;
                }
            // This builds the same smooth move as Wander, so the two commands behave alike at
            // present.
            case KingCommands.WanderJerky:
                {
                    SwitchCommand(new KingMoveCommand(m_pAnimator, m_pTrans, KingPosition.Random, KingMoveTypes.Smooth));
                    break;
                }
            // The bool names passed here are the same Animator parameters that
            // ClearWeaponAnimatorVariables resets.
            case KingCommands.EquipBottomGun:
                {
                    SwitchCommand(new KingEquipWeaponCommand(m_pAnimator, "bBottomGun", true));
                    break;
                }
            case KingCommands.HideBottomGun:
                {
                    SwitchCommand(new KingHideWeaponCommand(m_pAnimator, "bBottomGun", true));
                    break;
                }
            case KingCommands.EquipTopGun:
                {
                    SwitchCommand(new KingEquipWeaponCommand(m_pAnimator, "bTopGun", true));
                    break;
                }
            case KingCommands.HideTopGun:
                {
                    SwitchCommand(new KingHideWeaponCommand(m_pAnimator, "bTopGun", true));
                    break;
                }
            case KingCommands.EquipChicken:
                {
                    SwitchCommand(new KingEquipWeaponCommand(m_pAnimator, "bDrumstick", false));
                    break;
                }
            case KingCommands.HideChicken:
                {
                    SwitchCommand(new KingHideWeaponCommand(m_pAnimator, "bDrumstick", false));
                    break;
                }
            case KingCommands.EquipDashLeg:
                {
                    SwitchCommand(new KingEquipWeaponCommand(m_pAnimator, "bDash", true));
                    break;
                }
            case KingCommands.HideDashLeg:
                {
                    SwitchCommand(new KingHideWeaponCommand(m_pAnimator, "bDash", true));
                    break;
                }
            case KingCommands.Recover:
                {
                    SwitchCommand(new KingRecoverCommand(m_pAnimator));
                    break;
                }
            case KingCommands.Transform:
                {
                    SwitchCommand(new KingTransitionCommand(m_pAnimator, m_pEnemies));
                    break;
                }
            case KingCommands.SummonPeasants:
                {
                    SwitchCommand(new KingSummonEnemiesCommand(m_pAnimator, EnemyTypes.BasicEnemy, m_pEnemies));
                    break;
                }
            case KingCommands.SummonDwarves:
                {
                    SwitchCommand(new KingSummonEnemiesCommand(m_pAnimator, EnemyTypes.Dwarf, m_pEnemies));
                    break;
                }
            case KingCommands.SummonExecutioners:
                {
                    SwitchCommand(new KingSummonEnemiesCommand(m_pAnimator, EnemyTypes.Executioner, m_pEnemies));
                    break;
                }
            case KingCommands.SummonHogs:
                {
                    SwitchCommand(new KingSummonEnemiesCommand(m_pAnimator, EnemyTypes.Hog, m_pEnemies));
                    break;
                }
            case KingCommands.MoveToStartPos:
                {
                    SwitchCommand(new KingMoveCommand(m_pAnimator, m_pTrans, KingPosition.CentreBack, KingMoveTypes.Smooth));
                    break;
                }
            case KingCommands.DashJump:
                {          
                    SwitchCommand(new KingDashCommand(m_pTrans, m_pAnimator));
                    break;
                }
            case KingCommands.DashDamage:
                {
                    // KingPosition.JumpPos3 is used fot tzhe dash because it happens to be the position
                    // that king ends up in after jumping. This allows him to do the standard 'pull back'
                    // animation after jump.
                    SwitchCommand(new KingKickWallCommand(m_pAnimator, m_pTrans, KingPosition.JumpPos3, m_pStats));
                    // A command value with no case here leaves the previous command current, and
                    // that command is started again below.
                    break;
                }
        }

        //Increase command index
        IncreaseCommandIndex();

        //Tell new command to start up
        m_pCurrentCommand.Init();
    }

    /// <summary>
    /// Increases the command index
    /// </summary>
    public override void IncreaseCommandIndex()
    {
        //Increase index
        m_iCommandIndex++;

        //Check to see if command order needs to be increased
        if (m_iCommandIndex >= m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder().Length)
        {
            //Increase pattern index
            m_iPatternIndex++;

            //Check to see if pattern index needs to loop
            if (m_iPatternIndex >= m_pCurrentPattern.GetPatternOrder().Length)
            {
                // After the last pattern the order wraps to the first, so the routine repeats for
                // as long as the pattern stays unchanged.
                m_iPatternIndex = 0;
            }

            // Tell the weapon component that the pattern changed
            OnPatternChanged(m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetWeaponPattern());

            //Reset command order
            m_iCommandIndex = 0;
        }
    }

    /// <summary>
    /// Checks to see if pattern is to change - and changes it 
    /// </summary>
    /// <param name="pNewPattern">Pattern to change to</param>
    public void UpdatePattern(KingPatternOrderBase pNewPattern)
    {
        // This compares references, so the progress component has to keep returning the same
        // instance until it really changes pattern, or every frame would restart the routine.
        if (pNewPattern != m_pCurrentPattern) // A new pattern has been found
        {
            // The old pattern is kept so its force-stop rule can be checked after the switch.
            KingPatternOrderBase pOldPattern = m_pCurrentPattern;
            // The running command's entry; a command index of 0 means the index already moved past it.
            int iOldPatternIndex = m_iPatternIndex;
            if (m_iCommandIndex == 0)
            {
                int iOldLength = pOldPattern.GetPatternOrder().Length;
                iOldPatternIndex = (iOldPatternIndex + iOldLength - 1) % iOldLength;
            }

            //Force current command to quit
            if (m_pCurrentCommand != null)
            {
                // The quit message goes to the old command before the indexes and pattern are
                // replaced.
                m_pCurrentCommand.HandleMessage(KingController.FORCE_QUIT_COMMAND, null);
            }
            //Reset pattern and command indexes to 0
            m_iPatternIndex = 0;
            // Both indexes are zeroed because the new pattern may have fewer entries, and the old
            // indexes could run past its arrays.
            m_iCommandIndex = 0;

            //Change pattern order to new pattern
            m_pCurrentPattern = pNewPattern;

            // Clear weapon animator vars
            ClearWeaponAnimatorVariables();

            // Tell the weapon component that the pattern changed
            OnPatternChanged(pNewPattern.GetPatternOrder()[m_iPatternIndex].GetWeaponPattern());

            //If re-order requires new pattern, 'kick-off' a command
            if (pOldPattern.GetPatternOrder()[iOldPatternIndex].ShouldCurrentCommandForceStopOnPatternChange())
            {
                // The force-stop check reads the old pattern at the entry that was running.
                // When it is false, the old command keeps running
                // and the new pattern only starts when that command completes.
                CommandComplete();
            }
        }
    }

    /// <summary>
    /// The weapons are put away so a gun left equipped by the old pattern does not show under the
    /// new one.
    /// </summary>
    private void ClearWeaponAnimatorVariables()
    {
        m_pAnimator.SetBool("bBottomGun", false);
        m_pAnimator.SetBool("bTopGun", false);
        m_pAnimator.SetBool("bDrumstick", false);
        m_pAnimator.SetBool("bDash", false);
    }

    /// <summary>
    /// Sets the command to play 'die' command
    /// </summary>
    public void SwitchToDieCommand()
    {
        // Check to make sure it's not the current command
        if (!(m_pCurrentCommand is KingDieCommand))
        {
            // The guard above stops a second die command from restarting the death animation when
            // dying is reported more than once.
            ClearWeaponAnimatorVariables();
            SwitchCommand(new KingDieCommand(m_pAnimator, m_pTrans));
        }
    }
}
