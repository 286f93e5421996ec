/*
 * Walks the dying troll to the End position at 4 units per second with bWalk set, then turns bWalk
 * off and bDead on.
 */
using UnityEngine;

public class TrollDieCommand : TrollCommandBase
{
	private const float WALK_SPEED = 4;

	private Animator    m_pAnimator;
    private Transform   m_pTransform;
    private Vector2     m_pWalkToPos;

	public TrollDieCommand(Animator pAnimator, Transform pTransform)
	{
	    m_pAnimator                     = pAnimator;
        m_pTransform                    = pTransform;
        m_pAnimator.SetBool("bWalk", true);

        SetUpWalkPos();
	}

    private void SetUpWalkPos()
    {
        m_pWalkToPos                    = TrollPositions.POSITIONS[(int)TrollPosition.End];
    }

    public override void Update(float fDeltaTime)
    {
        m_pTransform.position           = (Vector2)Vector2.MoveTowards( (Vector2)m_pTransform.position, m_pWalkToPos, WALK_SPEED * fDeltaTime );

        // MoveTowards lands exactly on the target, so equality is reached. After that, this check
        // passes every frame and the same two bools are set again each time.
        if (    (Vector2)m_pTransform.position == m_pWalkToPos  )
        {
            TriggerDieAnim();
        }
    }

    public override void ClearUp()
    {

    }

    private void TriggerDieAnim()
	{
		m_pAnimator.SetBool("bWalk", false);
		m_pAnimator.SetBool("bDead", true);
	}
}
