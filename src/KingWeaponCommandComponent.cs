using UnityEngine;

/// <summary>
/// Manages the commands to do with the Kings weapons
/// </summary>
public class KingWeaponCommandComponent : KingCommandComponent
{
    private KingWeaponPattern m_pCurrentWeaponPattern;  // Pattern of kings weapons
    
    private Animator m_pAnimator;                       // Animator reference
    private Transform m_pTrans;                         // King's transform reference

    private AllEnemyData.EnemyStatistics m_pStats;      // Weapon model data
    private LevelCreator m_pLevel;                      // Level creator reference

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pTrans">King's transform</param>
    /// <param name="pAnim">King's animator</param>
    /// <param name="pStats">Model data for weapons</param>
    /// <param name="pLevel">Level creator</param>
    /// <param name="pWeaponPattern">Weapon pattern to follow</param>
    public KingWeaponCommandComponent(Transform pTrans, Animator pAnim, 
        AllEnemyData.EnemyStatistics pStats, LevelCreator pLevel, KingWeaponPattern pWeaponPattern)
    {
        m_pTrans = pTrans;
        m_pAnimator = pAnim;
        m_pCurrentWeaponPattern = pWeaponPattern;
        m_pStats = pStats;
        m_pLevel = pLevel;

        // This kicks off the first weapon command so that Update has a current command.
        CommandComplete();
    }

    /// <summary>
    /// Called as a command finishes
    /// </summary>
    public override void CommandComplete()
    {
        //Get command
        KingWeaponCommands pCommand = m_pCurrentWeaponPattern.GetCommandOrder()[m_iCommandIndex];

        //Switch command/create appropriate commands
        switch (pCommand)
        {
            case KingWeaponCommands.FireBomb:
                {
                    SwitchCommand(new KingFireWeaponCommand(m_pTrans, m_pAnimator, m_pStats, m_pLevel,
                        KingFireWeaponCommand.BOMB_OFFSET, "bFireBomb", "bBottomGun", Prefabs.KingBomb, SoundEffectPaths.KING_BOMB_THROW));
                    break;
                }
            case KingWeaponCommands.ShortWait:
                {
                    // The wait times are in scaled time, so the speed boost shortens them.
                    SwitchCommand(new KingWaitCommand(0.5f));
                    break;
                }
            case KingWeaponCommands.MediumWait:
                {
                    SwitchCommand(new KingWaitCommand(1.5f));                          
                    break;
                }
            case KingWeaponCommands.FireArrow:
                {
                    SwitchCommand(new KingFireWeaponCommand(m_pTrans, m_pAnimator, m_pStats, m_pLevel, 
                        KingFireWeaponCommand.ARROW_OFFSET, "bFireArrow", "bTopGun", Prefabs.KingArrow, SoundEffectPaths.ARROWS));
                    break;
                }
            case KingWeaponCommands.ThrowChicken:
                {
                    SwitchCommand(new KingFireWeaponCommand(m_pTrans, m_pAnimator, m_pStats, m_pLevel, 
                        KingFireWeaponCommand.CHICKEN_OFFSET, "bFireChicken", "bDrumstick", 
                        Prefabs.KingChicken, SoundEffectPaths.SPEAR));
                    break;
                }
        }

        //Increase command index
        IncreaseCommandIndex();

        //Tell new command to start up
        m_pCurrentCommand.Init();
    }

    /// <summary>
    /// Increases the command index so that the next command can be run
    /// </summary>
    public override void IncreaseCommandIndex()
    {
        //Increase index
        m_iCommandIndex++;

        //Check to see if command order needs to be increased
        if (m_iCommandIndex >= m_pCurrentWeaponPattern.GetCommandOrder().Length)
        {
            // The weapon order loops without end; the pattern index is not used by this component.
            m_iCommandIndex = 0;
        }
    }

    /// <summary>
    /// Called when the controller wants to update the pattern
    /// </summary>
    public void PatternUpdated(KingWeaponPattern pNewPattern)
    {
        //Force current state to quit
        if (m_pCurrentCommand != null)
        {
            m_pCurrentCommand.HandleMessage(KingController.FORCE_QUIT_COMMAND, null);
        }
        //Reset pattern and command indexes to 0
        m_iPatternIndex = 0;
        // Index 0 must be set before CommandComplete, which reads the new pattern at this index.
        m_iCommandIndex = 0;

        //Change pattern order to new pattern
        m_pCurrentWeaponPattern = pNewPattern;

        //'Kick-off' a command
        CommandComplete();
    }
}
