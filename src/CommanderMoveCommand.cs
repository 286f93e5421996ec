/*
 * Walks the commander to a named position at 3 units per time step, with the move flag set while
 * walking, and completes on exact arrival.
 */
using UnityEngine;

public class CommanderMoveCommand : CommanderCommandBase
{
    private const float SPEED = 3f;

    private Vector2 m_pDest;
    private Transform m_pTransform;
    private Animator m_pAnimator;

    public CommanderMoveCommand(Animator pAnim, Transform pTransform, CommanderPosition ePos)
    {
        m_pAnimator = pAnim;
        m_pTransform = pTransform;
        m_pDest = CommanderPositions.POSITIONS[(int)ePos];
        pAnim.SetBool("bMove", true);
    }

    public override void Update(float fDeltaTime)
    {
        // MoveTowards stops exactly on the target and the Vector2 result sets z to 0, so the
        // equality below holds on arrival.
        m_pTransform.position = Vector2.MoveTowards(m_pTransform.position, m_pDest, SPEED * fDeltaTime);
        if(m_pTransform.position == (Vector3)m_pDest)
        {
            m_pAnimator.SetBool("bMove", false);
            CommandComplete();
        }
    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        switch(strMessage)
        {
            case CommanderController.COMMANDER_DYING:
            // Only the flag is cleared; the command stays uncompleted and, while still current,
            // keeps moving.
            case CommanderController.FORCE_QUIT_COMMAND:
                m_pAnimator.SetBool("bMove", false);
                break;
        }
    }
}
