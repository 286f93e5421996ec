/*--Used to give controller control over trebuchet and peasant--*/
using UnityEngine;

public class TrebuchetMoveBackwardCommand : TrebuchetCommandBase {

    private const float SPEED = 2f;
    private const float ACCEPTABLE_DIST_TO_POS = 0.1f;

    private Transform m_pTrans = null;
    private Animator m_pAnimator = null;
    private Vector2 m_pMoveToPos;
    private TrebuchetPeasantController m_pPeasant;

    public TrebuchetMoveBackwardCommand(Transform pTrans, Animator pAnim, TrebuchetPosition ePos, TrebuchetPeasantController pPeasant)
    {
        m_pTrans = pTrans;
        m_pAnimator = pAnim;
        m_pPeasant = pPeasant;

        // The position enum's integer value indexes TrebuchetPositions.POSITIONS, so each
        // TrebuchetPosition value must map to a valid slot.
        m_pMoveToPos = TrebuchetPositions.POSITIONS[(int)ePos];

        // The peasant's walk-away animation and the trebuchet's backward flag start together and
        // are both cleared on arrival.
        pPeasant.StartMoveBackAnim();
        pAnim.SetBool("bMoveBackward", true);
    }

    public override void Update(float fDeltaTime)
    {
        // MoveTowards at 2 units per second never overshoots; from 3 units away the trebuchet is
        // within 0.1 after about 1.45 s, which idles the peasant and completes the command.
        m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pMoveToPos, fDeltaTime * SPEED);

        if ((((Vector2)(m_pTrans.position) - m_pMoveToPos).magnitude) < ACCEPTABLE_DIST_TO_POS)
        {
            m_pPeasant.SetIdle();

            m_pAnimator.SetBool("bMoveBackward", false);
            CommandComplete();
        }
    }
}
