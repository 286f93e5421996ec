/*
 * Runs the troll's drop kick as a small state machine. The constructor starts the charge
 * animation, a ChargeComplete message switches to running, and Update moves the troll to the first
 * troll position, then swaps the animator to the kick on arrival. After that, messages drive
 * everything: DamageWall hits the wall once, DropKickComplete finishes, and enough damage before
 * the wall is hit cancels it early. Both ways out go through Complete, which resets the animator
 * flags before reporting completion.
 */
using UnityEngine;

public class TrollDropKickCommand : TrollCommandBase {
    private enum State {
        Charge,
        Run,
        Kick
    }
    private const string CHARGE_COMPLTE = "ChargeComplete";
    private const string DROP_KICK_COMPLETE = "DropKickComplete";

    private const string DAMAGE_TYPE = "Kick";
    private const int WALL_DAMAGE = 30;
    private const float CHARGE_SPEED = 8.0f;
    /// <summary>
    /// Cumulative damage that cancels the kick. For example, hits of 25 and 20 total 45 and cancel,
    /// while hits of 20 and 19 total 39 and do not.
    /// </summary>
    private const int CANCEL_DAMAGE = 40;

    private Animator m_pAnimator;
    private Transform m_pTransform;
    private Vector2 m_pRunToPosition;
    private State m_eState;
    private int m_iDamageTaken;
    /// <summary>
    /// Set by DamageWall. From then on, incoming damage no longer counts toward cancelling.
    /// </summary>
    private bool m_bDropKickDamageDealt;

    public TrollDropKickCommand( Transform pTransform, Animator pAnimator ) {
        m_eState = State.Charge;
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pAnimator.SetBool( "bDropKickCharge", true );
        m_pRunToPosition = TrollPositions.POSITIONS[ 0 ];

        SceneAudio.GetInstance().PlayAudio( SoundEffectPaths.TROLL );
    }

    public override void Update( float fDeltaTime ) {
        switch ( m_eState ) {
            case State.Run:
                // MoveTowards covers at most fDeltaTime * 8 units per frame, e.g. 0.16 units at
                // 0.02 s. It returns the target itself once within one step, so the equality below
                // becomes true on arrival.
                m_pTransform.position = Vector2.MoveTowards( ( Vector2 )m_pTransform.position, m_pRunToPosition, fDeltaTime * CHARGE_SPEED );

                if ( ( Vector2 )m_pTransform.position == m_pRunToPosition ) {
                    m_eState = State.Kick;
                    m_pAnimator.SetBool( "bDropKickCharge", false );
                    m_pAnimator.SetBool( "bDropKick", true );
                }
                break;
        }
    }

    /// <summary>
    /// Clears both drop kick flags first, so neither stays set on the animator after the command
    /// ends.
    /// </summary>
    private void Complete() {
        ClearUp();
        CommandComplete();
    }

    private void ReactToDamage( int iDamageTaken ) {
        if ( !m_bDropKickDamageDealt ) {
            m_iDamageTaken += iDamageTaken;

            if( m_iDamageTaken >= CANCEL_DAMAGE ) {
                Complete();
            }
        }
    }
    
    public override void HandleMessage( string strMessage, string strParams ) {
        switch ( strMessage ) {
            case CHARGE_COMPLTE:
                m_eState = State.Run;
                break;

            case DROP_KICK_COMPLETE:
                Complete();
                break;

            // Body and armour damage count the same for this command. The amount is parsed from
            // strParams, and int.Parse throws if it is not an integer.
            case "TrollDamage": {
                    int iDamage = int.Parse( strParams );
                    ReactToDamage( iDamage );
                }
                break;

            case "TrollArmourDamage": {
                    int iDamage = int.Parse( strParams );
                    ReactToDamage( iDamage );
                }
                break;

            case "DamageWall":
                DamageWall( WALL_DAMAGE, DAMAGE_TYPE, m_pTransform.position );
                Camera.main.GetComponent< CameraController >().TriggerShake();
                SceneAudio.GetInstance().PlayAudio( SoundEffectPaths.BIG_WALL_HIT );
                m_bDropKickDamageDealt = true;
                break;
        }
    }

    public override void ClearUp() {
        m_pAnimator.SetBool( "bDropKickCharge", false );
        m_pAnimator.SetBool( "bDropKick", false );
    }
}
