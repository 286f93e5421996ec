/*
 * Walks the king to a fixed position, or for KingPosition.Random to a random point, using jerky or
 * smooth movement. bMove is set as soon as the command is built, and Update forwards frame time to
 * the movement. Reaching the destination clears bMove and completes the command.
 */
using UnityEngine;

/* Command class. Init is called before the class is seeded into the update loop */
public class KingMoveCommand : KingCommandBase
{
  private Vector2 m_pDest;
  private Animator m_pAnimator;
  private KingMovement m_pMoveCommand;

  public KingMoveCommand(Animator pAnim, Transform pTransform, KingPosition ePos, KingMoveTypes eMoveType) : base()
  {
    m_pAnimator = pAnim;
    if (ePos == KingPosition.Random)
    {
      // The random point is picked once here, so the target stays fixed for the whole move.
      m_pDest = KingPositions.GetRandomPosition();
    }
    else
    {
      m_pDest = KingPositions.POSITIONS[(int)ePos];
    }
    m_pMoveCommand = CreateMovement(pTransform, m_pDest, eMoveType);
    m_pMoveCommand.OnComplete += OnMoveComplete;
    pAnim.SetBool("bMove", true);
  }

  private KingMovement CreateMovement(Transform pTrans, Vector2 pPos, KingMoveTypes eMoveType)
  {
    switch (eMoveType)
    {
      case KingMoveTypes.Jerky: return new KingJerkyMovement(pTrans, pPos);
      case KingMoveTypes.Smooth: return new KingSmoothMovement(pTrans, pPos);
      default: return null;
    }
  }

  public override void Update(float fDeltaTime)
  {
    m_pMoveCommand.Update(fDeltaTime);
  }

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      // These clear the animation flag but do not complete, so the movement still advances if
      // Update keeps being called.
      case "KingDying":
      case "ForceQuit":
        m_pAnimator.SetBool("bMove", false);
        break;
    }
  }

  private void OnMoveComplete()
  {
    m_pAnimator.SetBool("bMove", false);
    CommandComplete();
  }
}
