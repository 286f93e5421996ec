using UnityEngine;
using System;

/// <summary>
/// The main controller for the king enemy. Has progress, command, weapon command and collider components
/// </summary>
public class KingController : EnemyBase
{
    /// <summary>
    /// Different messages that the states can react to
    /// </summary>
    public const string KING_DAMAGED = "KingDamaged";
    /// <summary>
    /// These strings are matched by the commands, and some arrive from animation events through
    /// SendMessageToCommand.
    /// </summary>
    public const string KING_DYING = "KingDying";
    public const string FORCE_QUIT_COMMAND = "ForceQuit";
    public const string FIRE_WEAPON = "FireWeapon";
    private const string DEATH_ANIM_ENEDED = "DeathAnimEnded";

    private const float DIST_TO_BOTTOM_OF_ENEMY = 2.0f; //Distance to bottom of enemy from centre

    private KingProgressComponent m_pProgress;              // Progress Component
    private KingActivityCommandComponent m_pActivityCommands;         // Command Component
    private KingWeaponCommandComponent m_pWeaponCommands;   // Weapon Command component

    private KingCollidersComponent m_pColliders;            // Collider component

    private PersistentSoundEffects m_pCogSound;             //Cog sound sfx

    /// <summary>
    /// Initialises the King and creates all of its components
    /// </summary>
    public override void Initialise()
    {
        //Initialise King enemy's variables with abstract class
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.King);
        
        // Create and initialise the throne knight creator
        KingEnemyCreatorComponent pKnightCreator = new KingEnemyCreatorComponent(this.transform);
        pKnightCreator.ClearSortingData += ClearSortingData;
        pKnightCreator.CreateEnemies();

        // Create progress component
        m_pCogSound = new PersistentSoundEffects(gameObject, SoundEffectPaths.KING_COGS);
        // Full health is read here, so it must be set by the Initialise call above before this
        // point.
        m_pProgress = new KingProgressComponent(m_pHealth.GetHealth(), m_pAnimator, pKnightCreator, m_pCogSound);

        // Create activity command component for navigation stuff
        m_pActivityCommands = new KingActivityCommandComponent(this.transform, m_pAnimator, m_pEnemyStats, m_pProgress.GetCurrentPattern(), pKnightCreator);

        // Create weapon command component for weapon stuff
        LevelCreator pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        // The first weapon pattern has to match entry 0 of the starting pattern, which is where
        // the activity component begins.
        m_pWeaponCommands = new KingWeaponCommandComponent(this.transform, m_pAnimator, m_pEnemyStats, pLevel, m_pProgress.GetCurrentPattern().GetPatternOrder()[0].GetWeaponPattern());

        // Tell the react to new patterns
        m_pActivityCommands.OnPatternChanged += m_pWeaponCommands.PatternUpdated;

        // Set wall callback to component
        m_pActivityCommands.HitCastleWall += HitCastleWall;

        // Create collider component
        m_pColliders = new KingCollidersComponent(this.transform, m_pHealth);
        // Hits on the parts go to DamageEnemy with the part's multiplier.
        m_pColliders.KingDamaged += DamageEnemy;
        
        // Listens for health call back
        EnemyHit += KingHit;
        // Listens for enemy dying
        EnemyDying += DyingCallback;
    }

    /// <summary>
    /// This gets called when the progress component needs to be updated. If updated, it calls 
    /// KingActivityCommandComponent to update pattern.
    /// </summary>
    private void UpdateProgress()
    {
        // This runs after the commands update, so a pattern change takes effect in the next
        // frame's commands.
        m_pProgress.Update(m_pHealth.GetHealth());      //Updates king progress component to see if change is needed
        KingPatternOrderBase pChange = m_pProgress.GetCurrentPattern();
        m_pActivityCommands.UpdatePattern(pChange);     //Calls KingActivityCommandComponent to update pattern
    }

    /// <summary>
    /// This gets called to broadcast that King has been hit. It broadcasts to both the command and weapon components
    /// </summary>
    /// <param name="eWeapon"></param>
    /// <param name="iDamage"></param>
    private void KingHit(WeaponTypes eWeapon, int iDamage)
    {
        // Both components receive the hit, and each command decides how to react.
        m_pActivityCommands.HandleMessage(KING_DAMAGED, iDamage);
        m_pWeaponCommands.HandleMessage(KING_DAMAGED, iDamage);
    }

    /// <summary>
    /// This updates the King enemy referencing its commands componet to call current command.
    /// </summary>
    /// <param name="fDeltaTime">Delda time from last update</param>
    protected override void UpdateEnemy(float fDeltaTime)
    {
        // Pausing skips the command updates as well as the progress checks.
        if (m_bIsPaused)
        {
            return;
        }

        //Update the command framework with delta time
        m_pActivityCommands.Update(fDeltaTime * m_pProgress.GetSpeed());
        // The same speed scales both timelines, so moves and weapon fire stay in step.
        m_pWeaponCommands.Update(fDeltaTime * m_pProgress.GetSpeed());      
        UpdateProgress();
    }

    /// <summary>
    /// This method gets called from the King's animation controllers. When the death animation has ended it
    /// drops coins and reports the King dead, otherwise it passes the message on to the command components.
    /// </summary>
    /// <param name="strMessage"></param>
    public void SendMessageToCommand(string strMessage)
    {
        switch (strMessage)
        {
            case DEATH_ANIM_ENEDED:
                {
                    // The coins drop one unit below the King's centre.
                    CreateCoin(new Vector2(this.transform.position.x, this.transform.position.y - 1), m_pEnemyStats.iCoins);
                    EnemyDead(this.gameObject, EnemyTypes.King);
                    break;
                }
            default:
            {
                // Any other animation event is passed to both current commands.
                m_pActivityCommands.HandleMessage(strMessage, null);
                m_pWeaponCommands.HandleMessage(strMessage, null);
                break;
            }
        }
    }

    /// <summary>
    /// Called when the King starts dying; tells the components and switches to the die command
    /// </summary>
    /// <param name="pEnemy"></param>
    private void DyingCallback(GameObject pEnemy)
    {
        m_pActivityCommands.HandleMessage(KingController.KING_DYING, null);
        m_pWeaponCommands.HandleMessage(KingController.KING_DYING, null);
        // The dying message goes out first so the current commands can stop before the die command
        // replaces them.
        m_pActivityCommands.SwitchToDieCommand();
        m_pCogSound.Destroy();
    }
}
