/*
 * Counts the given time down by each frame's delta and completes once it reaches zero or below. A
 * wait of 0.5 s at 0.2 s per frame completes on the third Update, at -0.1.
 */
using UnityEngine;

public class KingWaitCommand : KingCommandBase
{
  public const float SHORT_WAIT = 0.5f;
  public const float MEDIUM_WAIT = 1.5f;

  private float m_fWaitTimeRemaining;

  public KingWaitCommand(float fWaitTime) : base ()
  {
    m_fWaitTimeRemaining = fWaitTime;
  }

  public override void Update(float fDeltaTime)
  {
    m_fWaitTimeRemaining -= fDeltaTime;
    if(m_fWaitTimeRemaining <= 0)
    {
      CommandComplete();
    }
  }
}
