/*
 * Teleports the wizard to a random spot: the constructor picks the destination, starts the
 * animation and disables both colliders, "TeleportStarted" moves the wizard, and
 * "TeleportComplete" re-enables the colliders and ends the command. The colliders stay off for the
 * whole animation, and also after a die message, which only clears the animation flag.
 */
using UnityEngine;

public class WizardTeleportCommand : WizardCommandBase
{
    private const float MIN_X = 7f;
    private const float MIN_Y = -3f;
    private const float MAX_X = 14f;
    private const float MAX_Y = 1.5f;

    private const float MIN_TELEPORT_DELTA = 2f;
    private const string TELEPORT_STARTED_MESSAGE = "TeleportStarted";
    private const string TELEPORT_COMPLETE_MESSAGE = "TeleportComplete";

    private Transform m_pTransform;
    private Animator m_pAnimator;

    private Vector2 m_pTeleportPos;

    public WizardTeleportCommand(Transform pWizardTransform, Animator pAnimator)
    {
        m_pTransform = pWizardTransform;
        m_pAnimator = pAnimator;

        m_pTeleportPos = CalcTeleportPosition();

        m_pAnimator.SetBool("bTeleport", true);
        EnableColliders(false);
    }

    public override void HandleMessage(string strMessage)
    {
        switch(strMessage)
        {
            case TELEPORT_STARTED_MESSAGE:
                DoTeleport();
                break;

            case TELEPORT_COMPLETE_MESSAGE:
                EnableColliders(true);

                m_pAnimator.SetBool("bTeleport", false);
                CommandComplete();
                break;

            case WizardController.WIZARD_DIE_MESSAGE:
                m_pAnimator.SetBool("bTeleport", false);
                break;
        }
    }

    private Vector2 CalcTeleportPosition()
    {
        // Random.Range with float arguments can return either bound, so the target lies inside the
        // box from (7, -3) to (14, 1.5).
        float fTargetPosX = Random.Range(MIN_X, MAX_X);
        float fTargetPosY = Random.Range(MIN_Y, MAX_Y);

        // Targets closer than two units to the current position are rejected and redrawn by
        // recursion, so the wizard always moves at least that far; the 7 by 4.5 area leaves plenty
        // of valid points.
        if (((Vector2)m_pTransform.position - new Vector2(fTargetPosX, fTargetPosY)).magnitude < MIN_TELEPORT_DELTA)
        {
            return CalcTeleportPosition();
        }

        return new Vector2(fTargetPosX, fTargetPosY);
    }

    private void DoTeleport()
    {
        m_pTransform.position = m_pTeleportPos;
    }

    private void EnableColliders(bool bEnable)
    {
        m_pTransform.GetComponent<CircleCollider2D>().enabled = bEnable;
        m_pTransform.GetComponent<BoxCollider2D>().enabled = bEnable;
    }

    public override void Update(float fDeltaTime)
    {
    }
}
