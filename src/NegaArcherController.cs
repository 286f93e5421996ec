/*
 * Drives the archer boss as a chain of commands. Start calls CommandComplete to begin the first
 * one, and each command's completion event reads the next entry from the current pattern order,
 * advancing the pattern and command indices and wrapping at the end. Each frame runs the current
 * command with delta time scaled by the progress component's speed. Hits feed health into the
 * progress component; when it returns a different pattern, the indices reset and a safe-move
 * sequence runs before the new pattern starts. Animation events reach the weapon, the death
 * handling or the active command through SendMessageToCommand.
 */
using UnityEngine;

public class NegaArcherController : EnemyBase
{
    /// <summary>
    /// Sent to the outgoing command before it is replaced, so it can reset animator state; the
    /// pumpkin command matches on this constant.
    /// </summary>
    public const string COMMAND_SWITCH = "CommandSwitch";
    const string FIRE_WEAPON = "FireWeapon";
    const string DEATH_ANIM_ENEDED = "DeathAnimEnded";

    const float DIST_TO_BOTTOM_OF_ENEMY = 1.2f;

    NegaArcherCommandBase m_pCurrentCommand;

    /// <summary>
    /// Together with m_iCommandIndex, this points at the command to start next, not at the one that
    /// is running.
    /// </summary>
    int m_iPatternIndex;
    int m_iCommandIndex;
    NegaArcherWeapon m_pWeapons;

    NegaArcherProgressComponent m_pProgress;
    NegaArcherPatternOrderBase m_pCurrentPattern;


    public override void Initialise()
    {
        Initialise( DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.NegaArcher);

        AddCover();

        m_pWeapons = new NegaArcherWeapon( transform );
        // Weapon castle hits and command DamageWall events share one handler.
        m_pWeapons.HitCastle += HitCastleWall;


        // The health read here becomes the full-health reference for every later health-fraction
        // check.
        m_pProgress = new NegaArcherProgressComponent( m_pHealth.GetHealth(), m_pAnimator );

        EnemyHit += ArcherHit;
        EnemyDying += DyingCallback;

        m_pCurrentPattern = m_pProgress.GetCurrentPattern();

        SetUpColliders();
    }

    void Start()
    {
        // Unity runs Start before the first frame update, so a command exists before UpdateEnemy
        // dereferences m_pCurrentCommand.
        CommandComplete();
    }

    void ArcherHit( WeaponTypes eWeapon, int iDamage )
    {
        // The progress component creates a new pattern object only when a health threshold is
        // crossed, so the reference comparison below detects a tier change.
        m_pProgress.Update( m_pHealth.GetHealth() );
        var pNewPattern = m_pProgress.GetCurrentPattern();
        if ( pNewPattern != m_pCurrentPattern )
        {
            // Resetting the indices makes the new pattern begin at its first command once the safe
            // move completes.
            m_iPatternIndex = 0;
            m_iCommandIndex = 0;
            
            //Immediately change to some movement
            SwitchCommand( new NegaArcherSafeMoveToNextPattern( transform, m_pAnimator ) );

            m_pCurrentPattern = pNewPattern;
        }
    }

    private void SetUpColliders()
    {
        EnemyColliderListener[] pListeners = GetComponentsInChildren<EnemyColliderListener>();

        foreach( EnemyColliderListener pListener in pListeners )
        {
            // Every child collider forwards its trigger events to this object's OnTriggerEnter2D,
            // so a hit on any part of the archer is handled in one place.
            pListener.OnTrigger += this.OnTriggerEnter2D;
        }
    }

    private void AddCover()
    {
        Instantiate( Resources.Load<GameObject>("Cover/ArcherCover") );
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
        {
            return;
        }
        // The speed multiplier (1 to 2) scales command time; at 2.0 a 1-second wait ends after 0.5
        // s of real time and moves cover twice the distance per frame.
        m_pCurrentCommand.Update(fDeltaTime * m_pProgress.GetSpeed());
    }
    
    void SwitchCommand( NegaArcherCommandBase pNewCommand )
    {
        // Null only before the first command.
        if ( m_pCurrentCommand != null )
        {
            m_pCurrentCommand.HandleMessage( COMMAND_SWITCH );
        }

        // When the new command completes, control returns to CommandComplete, which picks the
        // following command.
        pNewCommand.CommandComplete += CommandComplete;
        pNewCommand.DamageWall += HitCastleWall;

        m_pCurrentCommand = pNewCommand;
    }

    void CommandComplete()
    {
        // The indices always address a valid entry because IncreaseCommandIndex wraps them and a
        // pattern change resets them to zero.
        NegaArcherCommands eCommand = 
            m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder()[m_iCommandIndex];

        switch( eCommand )
        {
            case NegaArcherCommands.StartMoveAnim:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.SetBool, "bMove" ) );
                break;
            case NegaArcherCommands.EquipBow:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.SetBool, "bBow" ) );
                // The equip cases also swap the fired weapon at once; the hide cases only clear
                // the animator flag.
                m_pWeapons.ChangeWeapon( WeaponTypes.Arrow );
                break;
            case NegaArcherCommands.HideBow:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bBow" ) );
                break;
            case NegaArcherCommands.EquipSpear:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.SetBool, "bSpear" ) );
                m_pWeapons.ChangeWeapon( WeaponTypes.Spear );
                break;
            case NegaArcherCommands.HideSpear:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bSpear" ) );
                break;
            case NegaArcherCommands.EquipCrossbow:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.SetBool, "bCrossbow" ) );
                m_pWeapons.ChangeWeapon( WeaponTypes.CrossBow );
                break;
            case NegaArcherCommands.HideCrossbow:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bCrossbow" ) );
                break;
            case NegaArcherCommands.DefenceEquip:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.SetBool, "bDefence" ) );
                break;
            case NegaArcherCommands.DefenceHide:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.ClearBool, "bDefence" ) );
                break;
            case NegaArcherCommands.PlacePumpkin:
                SwitchCommand( new NegaArcherPlantPumpkinCommand( m_pAnimator, transform) );
                break;

            case NegaArcherCommands.Rest:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.Trigger, "Rest" ) );
                break;

            case NegaArcherCommands.FireWeapon:
                SwitchCommand( new NegaArcherAlterAnimatorCommand( m_pAnimator, NegaArcherAlterAnimatorCommand.AnimAlterationType.Trigger, "Fire" ) );
                break;

            case NegaArcherCommands.MoveTopBack:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.TopBack ) );
                break;

            case NegaArcherCommands.MoveTopBaleBack:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.TopBaleBack ) );
                break;

            case NegaArcherCommands.MoveTopBaleFront:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.TopBaleFront ) );
                break;

            case NegaArcherCommands.MoveCentreBack:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.CentreBack ) );
                break;

            case NegaArcherCommands.MoveCentreFront:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.CentreFront ) );
                break;

            case NegaArcherCommands.MoveBottomBack:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.BottomBack ) );
                break;

            case NegaArcherCommands.MoveBottomBaleBack:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.BottomBaleBack ) );
                break;

            case NegaArcherCommands.MoveBottomBaleFront:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.BottomBaleFront ) );
                break;

            case NegaArcherCommands.MoveBottomFront:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.BottomForward ) );
                break;

            case NegaArcherCommands.MoveTopFront:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.TopForward ) );
                break;



            case NegaArcherCommands.MovePumpkinPos1:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint1 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos2:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint2 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos3:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint3 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos4:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint4 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos5:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint5 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos6:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint6 ) );
                break;
            case NegaArcherCommands.MovePumpkinPos7:
                SwitchCommand( new NegaArcherMoveCommand( m_pAnimator, transform, NegaArcherPosition.PumpkinPoint7 ) );
                break;

            case NegaArcherCommands.WaitShort:
                SwitchCommand( new NegaArcherWaitCommand( m_pAnimator, 0.25f ) );
                break;
            case NegaArcherCommands.WaitShortMid:
                SwitchCommand( new NegaArcherWaitCommand( m_pAnimator, 0.75f ) );
                break;
            case NegaArcherCommands.WaitMid:
                SwitchCommand( new NegaArcherWaitCommand( m_pAnimator, 1.0f ) );
                break;
            case NegaArcherCommands.WaitLong:
                SwitchCommand( new NegaArcherWaitCommand( m_pAnimator, 3.5f ) );
                break;
            // An unmapped command only logs, so m_pCurrentCommand still holds the previous
            // command, which then gets Init again below.
            default:
                Debug.Log("No command for " + eCommand);
                break;
        }

        // The index is advanced before Init because Init can complete synchronously (the pumpkin
        // command does when a pumpkin already exists), re-entering this method, which must then
        // read the following command rather than repeat this one.
        IncreaseCommandIndex();

        m_pCurrentCommand.Init();
    }

    void IncreaseCommandIndex()
    {
        m_iCommandIndex++;
        // With sub-orders of lengths 3 and 2, the indices run (0,0),(0,1),(0,2),(1,0),(1,1), then
        // wrap back to (0,0).
        if ( m_iCommandIndex >= m_pCurrentPattern.GetPatternOrder()[m_iPatternIndex].GetCommandOrder().Length )
        {
            m_iPatternIndex++;
            if ( m_iPatternIndex >= m_pCurrentPattern.GetPatternOrder().Length )
            {
                m_iPatternIndex = 0;
            }
            m_iCommandIndex = 0;
        }
    }

    public void SendMessageToCommand( string strMessage )
    {
        switch( strMessage )
        {
            case FIRE_WEAPON:
                m_pWeapons.FireWeapon();
            break;
            case DEATH_ANIM_ENEDED:
                // Coins spawn one unit below the archer before the death is reported.
                CreateCoin(new Vector2(transform.position.x, transform.position.y - 1), m_pEnemyStats.iCoins);
                EnemyDead(gameObject, EnemyTypes.NegaArcher);
                break;
            default:
                // Any other animation event, such as a pumpkin being planted, goes to the active
                // command.
                m_pCurrentCommand.HandleMessage( strMessage );
            break;
        }
    }

    private void DyingCallback(GameObject pEnemy)
    {
        // The die command's Update never calls CommandComplete, so the pattern loop stops here.
        SwitchCommand( new NegaArcherDieCommand( m_pAnimator ) );
    }
}
