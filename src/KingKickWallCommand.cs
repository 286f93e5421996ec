/*
 * Charges a kick at the wall, but only from its given start position; anywhere else Init completes
 * straight away. When ChargeKickComplete arrives, it applies the ChargeKick attack strength from
 * the enemy stats through DamageWall, shakes the main camera, clears bKickLeg and completes.
 */
using UnityEngine;

public class KingKickWallCommand : KingCommandBase
{
  private const string ATTACK_TYPE = "ChargeKick";
  private const string CHARGE_KICK_COMPLETE = "ChargeKickComplete";

  private Transform m_pTrans;

  private KingPosition m_eStartPos;
  private Animator m_pAnimator;
  private AllEnemyData.EnemyStatistics m_pStats;

  public KingKickWallCommand(Animator pAnim, Transform pTransform, KingPosition eStart, AllEnemyData.EnemyStatistics pStats) : base()
  {
    m_pAnimator = pAnim;
    m_pTrans = pTransform;
    m_eStartPos = eStart;
    m_pStats = pStats;
  }

  public override void Init()
  {
    Vector2 pStartPosition = KingPositions.POSITIONS[(int)m_eStartPos];
    if ((Vector2)m_pTrans.position != pStartPosition)
    {
      CommandComplete();
    }
    else
    {
      m_pAnimator.SetBool("bKickLeg", true);
    }
  }

  public override void Update(float fDeltaTime)
  {}

  public override void HandleMessage(string strMessage, object pParams)
  {
    switch (strMessage)
    {
      // These only clear the kick flag, without completing.
      case "KingDying":
      case "ForceQuit":
        m_pAnimator.SetBool("bKickLeg", false);
        break;
      case CHARGE_KICK_COMPLETE:
        // DamageWall starts as an empty handler, so the damage reaches the wall only if the owner
        // of this command subscribes. The king's position is passed along with z dropped.
        DamageWall(m_pStats.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, m_pTrans.position);
        Camera.main.GetComponent<CameraController>().TriggerShake();
        m_pAnimator.SetBool("bKickLeg", false);
        CommandComplete();
        break;
    }
  }
}
