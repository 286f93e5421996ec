/*
 * Moves the commander toward the shield position at the given speed and completes on arrival. If
 * he takes 30 or more damage on the way, it fires the fail trigger and ends early.
 */
using UnityEngine;

public class CommanderChargeRunCommand : CommanderCommandBase
{
    public const float EASY_SPEED = 2f;
    public const float MEDIUM_SPEED = 3.5f;
    public const float HARD_SPEED = 5f;
    public const float KNIGHT_SPEED = 0.75f;

    private const int DAMAGE_TO_CANCEL = 30;

    private Animator m_pAnimator;
    private int m_iDamageTaken;
    private Transform m_pTrans;
    private Vector2 m_pDest;
    private float m_fSpeed;

    public CommanderChargeRunCommand(Animator pAnim, Transform pTrans, float fSpeed)
    {
        m_pAnimator = pAnim;
        m_pTrans = pTrans;
        m_fSpeed = fSpeed;

        m_pDest = CommanderPositions.POSITIONS[(int)CommanderPosition.Shield];
    }

    public override void Update(float fDeltaTime)
    {
        // MoveTowards never overshoots, and the Vector2 result sets z to 0, so the equality check
        // below eventually holds. At speed 5 and a 0.02 step, he moves 0.1 units per update.
        m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pDest, m_fSpeed * fDeltaTime);
        if(m_pTrans.position == (Vector3)m_pDest)
        {
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        switch(strMessage)
        {
            case CommanderController.COMMANDER_DAMAGED:
                m_iDamageTaken += (int)pParams;

                // Damage adds up across hits, so 12, 12 and 6 reach 30 and cancel. A cancelled run
                // leaves him off the shield point, so a following Attack fails its position check
                // and completes at once.
                if(m_iDamageTaken >= DAMAGE_TO_CANCEL)
                {
                    m_pAnimator.SetTrigger("ChargeFail");
                    CommandComplete();
                }
                break;
            case CommanderController.COMMANDER_DYING:
            case CommanderController.FORCE_QUIT_COMMAND:
                m_pAnimator.SetTrigger("ChargeFail");
                break;
        }
    }
}
