/*
 * Three ways of stepping a Transform toward a destination on each Update with Vector2.MoveTowards.
 * MoveTowards never overshoots, so the position ends up exactly on the target and OnComplete
 * fires. The three differ only in speed: jerky pulses with a sine wave, smooth ramps up to a cap,
 * and timed keeps a constant speed fixed when it is built. Writing a Vector2 into the position
 * sets z to zero, which matches the Vector3 cast of the destination in each check.
 */
using UnityEngine;
using System;

public class KingJerkyMovement : KingMovement
{
  private const float LURCH_FREQUENCY_MODIFIER = 6;
  private const float LURCH_SEVERITY_MODIFIER = 3;
  private float m_fStateTime;

  public KingJerkyMovement(Transform pTrans, Vector2 pDest) : base(pTrans, pDest) { }
  public override void Update(float fDelta)
  {
    m_fStateTime += fDelta;
    // Speed is |sin(6t)| times 3, so it stays between 0 and 3 units per second. At t = 0.1 s it is
    // |sin 0.6| x 3, about 1.69.
    float fMoveSpeed = Mathf.Abs(Mathf.Sin(m_fStateTime * LURCH_FREQUENCY_MODIFIER)) * LURCH_SEVERITY_MODIFIER;
    m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pDest, fMoveSpeed* fDelta);
    // OnComplete fires again on every later Update while the transform stays at the destination.
    if(m_pTrans.position == (Vector3)m_pDest)
    {
      OnComplete();
    }
  }
}

public abstract class KingMovement
{
  protected Transform m_pTrans;
  protected Vector2 m_pDest;

  public Action OnComplete = delegate { };

  public KingMovement(Transform pTrans, Vector2 pDest)
  {
    m_pTrans = pTrans;
    m_pDest = pDest;
  }
  public abstract void Update(float fDelta);
}

public class KingSmoothMovement : KingMovement
{
  private const float MAX_SPEED = 1;
  private float m_fSpeed;

  public KingSmoothMovement(Transform pTrans, Vector2 pDest) : base(pTrans, pDest) { }
  public override void Update(float fDelta)
  {
    // Speed grows by the elapsed time and caps at MAX_SPEED, so after one second in total the king
    // moves at 1 unit per second.
    m_fSpeed += fDelta;
    m_fSpeed = Math.Min(m_fSpeed, MAX_SPEED);
    m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pDest, m_fSpeed * fDelta);
    if (m_pTrans.position == (Vector3)m_pDest)
    {
      OnComplete();
    }
  }
}

public class KingSmoothTimedMovement : KingMovement
{
  private float m_fSpeed;

  public KingSmoothTimedMovement(Transform pTrans, Vector2 pDest, float fTimeToComplete) : base(pTrans, pDest) 
  {
    // Speed is fixed from the distance at construction: 5 units to cover in 1 second gives 5 units
    // per second. Building the movement before the king arrives at its start point would use a
    // stale distance.
    float fDistanceRemaining = (pDest - (Vector2)pTrans.position).magnitude;
    m_fSpeed = fDistanceRemaining / fTimeToComplete;
  }
  public override void Update(float fDelta)
  {
    m_pTrans.position = Vector2.MoveTowards(m_pTrans.position, m_pDest, m_fSpeed * fDelta);
    if (m_pTrans.position == (Vector3)m_pDest)
    {
      OnComplete();
    }
  }
}
