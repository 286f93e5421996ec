/*
 * Moves the ram left, starting from zero speed and gaining the walk acceleration each update until
 * it reaches the stats speed. At the stop x it damages the wall with the "BatteringRam" strength,
 * fires the Hit trigger, plays a sound and shakes the camera, then raises CommandComplete.
 */
using UnityEngine;

public class BatteringRamAttackWallCommand : BatteringRamCommandBase
{
    const float WALL_OFFSET = 1.5f;
    const string ATTACK_TYPE = "BatteringRam";
    
    Animator m_pAnimator = null;
    Transform m_pTrans = null;
    float m_fSpeed = 0.0f;
    AllEnemyData.EnemyStatistics m_pStats;
    float m_fXMoveToPos = 0.0f;

    public BatteringRamAttackWallCommand(Animator pAnim, Transform pTrans, AllEnemyData.EnemyStatistics pStats)
    {
        m_pAnimator = pAnim;
        m_pTrans = pTrans;
        m_pStats = pStats;

        // The stop x adds the 1.5 wall offset to the same 0.7 plus curve value the foot enemies
        // use. With a curve value of 0, the ram stops at x = 2.2.
        m_fXMoveToPos = 0.7f + WALL_OFFSET + CastleController.GetExtraAttackXCurveAtYPos(m_pTrans.position.y);
    }


	public override void Update (float fDeltaTime)
	{
        // accelerate.
        m_fSpeed += m_pStats.fWalkAcceleration * fDeltaTime;
        // With an acceleration of 2 and a delta of 0.5, speed rises by 1 each update until it
        // reaches the fSpeed cap.
        m_fSpeed = Mathf.Min(m_pStats.fSpeed, m_fSpeed);

        // move
        m_pTrans.position = new Vector2(m_pTrans.position.x - m_fSpeed * fDeltaTime, m_pTrans.position.y);

        // check done
        if (m_pTrans.position.x <= m_fXMoveToPos)
        {
            DamageWall(m_pStats.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, m_pTrans.position);

            // reset move.
            m_pAnimator.SetTrigger("Hit");

            // do sound
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.BIG_WALL_HIT);
            
            // shake camera
            Camera.main.GetComponent<CameraController>().TriggerShake();

            // The controller's handler installs the next command during this call, so this
            // instance is no longer updated after it.
            CommandComplete();
        }
	}
}
