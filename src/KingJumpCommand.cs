/*
 * Moves the king from one fixed position to another in TIME_TO_DEST seconds. Init skips the jump
 * by completing at once unless the king stands at the start position; otherwise it sets bJump and
 * waits. The movement only advances after the JumpMovementStart message arrives. When the movement
 * reaches the destination, bJump is cleared and the command completes.
 */
using UnityEngine;

public class KingJumpCommand : KingCommandBase
{
  public const string MOVEMENT_START = "JumpMovementStart";
  private const float TIME_TO_DEST = 1f;

  private Transform m_pTrans;

  private KingPosition m_eStartPos;
  private KingPosition m_eDestPos;
  private Animator m_pAnimator;
  private KingMovement m_pMoveCommand;
  private bool m_bMovementStart;

  public KingJumpCommand(Animator pAnim, Transform pTransform, KingPosition eStart, KingPosition eDest) : base()
  {
    m_pAnimator = pAnim;
    m_pTrans = pTransform;
    m_eStartPos = eStart;
    m_eDestPos = eDest;
  }

  public override void Init()
  {
    // The speed is worked out here from where the king stands when the jump begins, since the
    // three dash jumps are all built at the same time.
    m_pMoveCommand = CreateMovement(m_pTrans, KingPositions.POSITIONS[(int)m_eDestPos]);
    // The movement is built and hooked up before the position check below, so even a skipped jump
    // creates one.
    m_pMoveCommand.OnComplete += OnMoveComplete;
    Vector2 pStartPosition = KingPositions.POSITIONS[(int)m_eStartPos];
    // The check uses Vector2 ==. After a previous jump the king sits on that jump's destination,
    // which is this jump's start point, so chained jumps pass.
    if ((Vector2)m_pTrans.position != pStartPosition)
    {
      CommandComplete();
      return;
    }
    m_pAnimator.SetBool("bJump", true);
  }

  private KingMovement CreateMovement(Transform pTrans, Vector2 pPos)
  {
    return new KingSmoothTimedMovement(pTrans, pPos, TIME_TO_DEST);
  }

  public override void Update(float fDeltaTime)
  {
    if (m_bMovementStart)
    {
      m_pMoveCommand.Update(fDeltaTime);
    }
  }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      // These only clear bJump; the command does not complete.
      case "KingDying":
      case "ForceQuit":
        m_pAnimator.SetBool("bJump", false);
        break;
      case MOVEMENT_START:
        m_bMovementStart = true;
        break;
    }
  }

  private void OnMoveComplete()
  {
    m_pAnimator.SetBool("bJump", false);
    CommandComplete();
  }
}
