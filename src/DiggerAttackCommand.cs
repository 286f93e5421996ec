/*
 * Attack phase of a digger. The constructor starts the attack animation, and messages from the
 * animation either deal spade damage to the wall with a clash sound or, on death, stop the attack
 * animation. Update does nothing, so this command never completes by itself.
 */
using UnityEngine;

public class DiggerAttackCommand : DiggerCommandBase {

    const string ATTACK_WALL = "AttackWall";
    public const string ATTACK_TYPE = "Spade";

    Animator m_pAnimator;
    Transform m_pTrans;
    AllEnemyData.EnemyStatistics m_pStatistics;

    public DiggerAttackCommand(Transform pTrans, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pTrans = pTrans;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;

        m_pAnimator.SetBool("bAttack", true);
    }

    public override void Update(float fDeltaTime)
    {

    }

    public override void HandleMessage(string strMessage)
    {
        switch(strMessage)
        {
            case DiggerController.DIGGER_DIE_MESSAGE:
                m_pAnimator.SetBool("bAttack", false);
                break;

            case ATTACK_WALL:
                // Damage is the statistics' attack strength stored under "Spade", and the digger's
                // current position is passed as the hit point.
                DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, m_pTrans.position);

                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.SWORD_CLASH_LIGHT);
                break;
        }    
    }
}
