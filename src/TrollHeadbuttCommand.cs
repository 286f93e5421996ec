/*
 * Runs the troll's headbutt in the same way as the drop kick. It charges on construction, runs to
 * the first troll position after ChargeComplete, and switches the animator to the headbutt on
 * arrival. It finishes on HeadbuttComplete or once enough damage builds up. It differs in that any
 * positive armour hit cancels at once, and damage still counts after the wall has been hit.
 */
using UnityEngine;

public class TrollHeadbuttCommand : TrollCommandBase {
    private enum State {
        Charge,
        Run,
        Headbutt,
        BackOff
    }
    private const string CHARGE_COMPLTE = "ChargeComplete";
    private const string HEADBUTT_COMPLETE = "HeadbuttComplete";

    private const string DAMAGE_TYPE = "Headbutt";
    private const int WALL_DAMAGE = 30;
    private const float CHARGE_SPEED = 8.0f;
    private const int CANCEL_DAMAGE = 40;

    private Animator m_pAnimator;
    private Transform m_pTransform;
    private Vector2 m_pRunToPosition;
    private State m_eState;
    private int m_iDamageTaken;

    public TrollHeadbuttCommand( Transform pTransform, Animator pAnimator ) {
        m_eState = State.Charge;
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;
        m_pAnimator.SetBool( "bHeadbuttCharge", true );
        m_pRunToPosition = TrollPositions.POSITIONS[ 0 ];

        SceneAudio.GetInstance().PlayAudio( SoundEffectPaths.TROLL );
    }
    
    public override void Update( float fDeltaTime ) {
        switch( m_eState ) {
            case State.Run:
                // Moves at most fDeltaTime * 8 units per frame. In the Charge, Headbutt and
                // BackOff states, Update does nothing.
                m_pTransform.position = Vector2.MoveTowards( ( Vector2 )m_pTransform.position, m_pRunToPosition, fDeltaTime * CHARGE_SPEED );

                if ( ( Vector2 )m_pTransform.position == m_pRunToPosition ) {
                    m_eState = State.Headbutt;
                    m_pAnimator.SetBool( "bHeadbuttCharge", false );
                    m_pAnimator.SetBool( "bHeadbutt", true );
                }
                break;
        }
    }

    private void Complete() {
        ClearUp();
        CommandComplete();
    }

    private void ReactToDamage( int iDamageTaken ) {
        m_iDamageTaken += iDamageTaken;

        // Reaching 40 ends the headbutt whatever state it is in. For example, body hits of 15, 15
        // and 10 total 40 and cancel.
        if ( m_iDamageTaken >= CANCEL_DAMAGE ) {
            Complete();
        }
    }

    public override void HandleMessage( string strMessage, string strParams ) {
        switch( strMessage ) {
            case CHARGE_COMPLTE:
                m_eState = State.Run;
                break;

            case HEADBUTT_COMPLETE:
                Complete();
                break;

            case "TrollDamage": {
                    int iDamage = int.Parse( strParams );
                    ReactToDamage( iDamage );
                }
                break;

            case "TrollArmourDamage": {
                    int iDamage = int.Parse( strParams );

                    // A positive armour hit adds the full 40. If the earlier hits sum to zero or
                    // more, the total reaches the cancel mark at once. Zero or negative armour
                    // values are ignored.
                    if ( iDamage > 0 ) {
                        ReactToDamage( CANCEL_DAMAGE );
                    }
                }
                break;

            case "DamageWall":
                DamageWall( WALL_DAMAGE, DAMAGE_TYPE, m_pTransform.position );
                Camera.main.GetComponent< CameraController >().TriggerShake();
                SceneAudio.GetInstance().PlayAudio( SoundEffectPaths.BIG_WALL_HIT );
                break;
        }
    }

    /// <summary>
    /// Clears both headbutt flags. Complete calls this before reporting, so that path always leaves
    /// them false.
    /// </summary>
    public override void ClearUp() {
        m_pAnimator.SetBool( "bHeadbuttCharge", false );
        m_pAnimator.SetBool( "bHeadbutt", false );
    }
}
