/*
 * Drives a troll through a kick: it walks at a fixed speed to the kicking position, then plays the
 * kick animation, which sends messages back through HandleMessage. Each "DamageWall" message hurts
 * the wall, shakes the camera and plays a hit sound, and "AnimationComplete" ends the command.
 * Damage taken while kicking adds up and ends the command early once it reaches the cancel
 * threshold. Completing always resets both animator flags before notifying the base class.
 */
using UnityEngine;

public class TrollKickCommand : TrollCommandBase
{
    private enum State
    {
        Walk,
        Kick
    }

    private const string DAMAGE_TYPE = "Kick";
    /// <summary>
    /// Wall damage dealt per "DamageWall" message, so the total from one kick depends on how many
    /// times the kick animation raises that message.
    /// </summary>
    private const int WALL_DAMAGE = 15;
    private const float WALK_SPEED = 4f;
    /// <summary>
    /// Damage taken during the kick phase at which the kick is abandoned; for example two hits of
    /// 10 reach 20 and cancel it.
    /// </summary>
    private const int CANCEL_DAMAGE = 20;

    private Animator m_pAnimator;
    private Transform m_pTransform;
    private int m_iDamageTaken;
    private State m_eState;

    public TrollKickCommand(Transform pTransform, Animator pAnimator)
    {
        m_pTransform = pTransform;
        m_pAnimator = pAnimator;

        m_eState = State.Walk;
        m_pAnimator.SetBool("bWalk", true);

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.TROLL);
    }

    public override void Update(float fDeltaTime)
    {
        switch (m_eState)
        {
            case State.Walk:
                m_pTransform.position = Vector2.MoveTowards(m_pTransform.position, TrollPositions.POSITIONS[(int)TrollPosition.KICKING], fDeltaTime * WALK_SPEED);

                // Exact equality works because MoveTowards returns the target itself once the
                // remaining distance fits within one step.
                if ((Vector2)m_pTransform.position == TrollPositions.POSITIONS[(int)TrollPosition.KICKING])
                {
                    m_eState = State.Kick;
                    m_pAnimator.SetBool("bWalk", false);
                    m_pAnimator.SetBool("bKick", true);
                }
                break;
        }
    }

    private void Complete()
    {
        ClearUp();
        CommandComplete();
    }

    private void ReactToDamage(int iDamage)
    {
        // Hits taken while still walking are ignored, so only damage received during the kick
        // counts toward cancelling.
        if (m_eState == State.Kick)
        {
            m_iDamageTaken += iDamage;

            if (m_iDamageTaken >= CANCEL_DAMAGE)
            {
                Complete();
            }
        }
    }

    public override void HandleMessage(string strMessage, string strParams)
    {
        switch (strMessage)
        {
            case "AnimationComplete":
                Complete();
                break;

            case "TrollDamage":
                int iDamageNormal = int.Parse(strParams);
                ReactToDamage(iDamageNormal);
                break;

            case "TrollArmourDamage":
                int iDamageArmour = int.Parse(strParams);
                ReactToDamage(iDamageArmour);
                break;

            case "DamageWall":
                DamageWall(WALL_DAMAGE, DAMAGE_TYPE, m_pTransform.position);

                Camera.main.GetComponent<CameraController>().TriggerShake();
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.BIG_WALL_HIT);
                break;
        }
    }

    public override void ClearUp()
    {
        m_pAnimator.SetBool("bWalk", false);
        m_pAnimator.SetBool("bKick", false);
    }
}
