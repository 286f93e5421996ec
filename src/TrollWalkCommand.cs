/*
 * Walks a troll at a fixed speed to one of the named positions, looking the target up in
 * TrollPositions by the enum's integer value, and clears the walk flag and completes once the
 * position is reached exactly.
 */
using UnityEngine;

public class TrollWalkCommand : TrollCommandBase
{
    private const float WALK_SPEED = 4f;

    private Animator m_pAnimator;
    private Transform m_pTransform;

    private Vector2 m_pWalkToPos;

    public TrollWalkCommand(Animator pAnimator, Transform pTransform, TrollPosition eTrollPosition)
    {
        m_pAnimator = pAnimator;
        m_pTransform = pTransform;

        m_pAnimator.SetBool("bWalk", true);
        SetUpWalkPos(eTrollPosition);
    }

    private void SetUpWalkPos(TrollPosition eTrollPosition)
    {
        m_pWalkToPos = TrollPositions.POSITIONS[(int)eTrollPosition];
    }

    public override void Update(float fDeltaTime)
    {
        m_pTransform.position = Vector2.MoveTowards(m_pTransform.position, m_pWalkToPos, WALK_SPEED * fDeltaTime);

        // MoveTowards lands exactly on the target on the final step, so this equality ends the
        // walk without overshooting.
        if ((Vector2)m_pTransform.position == m_pWalkToPos)
        {
            EndCommand();
        }
    }

    private void EndCommand()
    {
        ClearUp();
        CommandComplete();
    }

    public override void ClearUp()
    {
        m_pAnimator.SetBool("bWalk", false);
    }
}
