/*--Used to give controller control over trebuchet and peasant--*/
using UnityEngine;

public class TrebuchetMoveForwardCommand : TrebuchetCommandBase {

    private const float SPEED = 2f;
    private const float ACCEPTABLE_DIST_TO_POS = 0.1f;

    private Transform m_pTrans = null;
    private Animator m_pAnimator = null;
    private Vector2 m_pMoveToPos;
    private TrebuchetPeasantController m_pPeasant;

    public TrebuchetMoveForwardCommand(Transform pTrans, Animator pAnim, TrebuchetPosition ePos, TrebuchetPeasantController pPeasant)
    {
        m_pTrans = pTrans;
        m_pAnimator = pAnim;
        m_pPeasant = pPeasant;

        // The target entry is copied from the shared table when the command is built.
        m_pMoveToPos = TrebuchetPositions.POSITIONS[(int)ePos];

        // The peasant's walk-forward animation and the trebuchet's forward flag start together and
        // are both cleared on arrival.
        pPeasant.StartMoveForwards();
        pAnim.SetBool("bMoveForward", true);
    }

    public override void Update(float fDeltaTime)
    {
        // The step is capped at 2 units per second, so from 5 units away the trebuchet gets within
        // 0.1 after about 2.45 s, then idles the peasant and completes.
        m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pMoveToPos, fDeltaTime * SPEED);

        if((((Vector2)(m_pTrans.position) - m_pMoveToPos).magnitude) < ACCEPTABLE_DIST_TO_POS)
        {
            m_pPeasant.SetIdle();

            m_pAnimator.SetBool("bMoveForward", false);
            CommandComplete();
        }
    }
}
