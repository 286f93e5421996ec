/*
 * The hog's attack step. The attack animation starts on creation, and Init ends the step at once
 * if the hog is beyond reach of the castle at its height. Each AttackWall message hits the wall
 * with the hog's Tusks strength, preceded by the Axe strength while the dwarf lives.
 * AnimationComplete ends the step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HogAttackCommand : HogCommandBase
{
    private const string ANIMATION_COMPLTE = "AnimationComplete";
    private const string ATTACK_WALL = "AttackWall";

    public const string ATTACK_TYPE_HOG = "Tusks";
    public const string ATTACK_TYPE_DWARF = "Axe";

    private Animator m_pAnimator;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private bool m_bDwarfAlive;
    private Transform m_pTransform;

    public HogAttackCommand(Transform pTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics, bool bDwarfAlive)
    {
        m_pAnimator = pAnimator;
        m_pTransform = pTransform;
        m_pStatistics = pStatistics;
        m_bDwarfAlive = bDwarfAlive;

        m_pAnimator.SetBool("bAttack", true);
    }

    public override void Init()
    {
        // Reach is 2.25 plus the castle's extra offset; with an offset of 1, any x above 3.25
        // completes here, so listeners must be attached before Init runs.
        float fTarget = 2.25f + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y);

        if (m_pTransform.position.x > fTarget)
        {
            m_pAnimator.SetBool("bAttack", false);
            CommandComplete();
        }
    }

    public override void Update(float fDeltaTime)
    {
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case "HogDie":
                m_pAnimator.SetBool("bAttack", false);
                break;
            // After DwarfDie, later wall hits deal only the hog's damage.
            case "DwarfDie":
                m_bDwarfAlive = false;
                break;
            case ATTACK_WALL:
                if (m_bDwarfAlive)
                {
                    DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE_DWARF], ATTACK_TYPE_DWARF, m_pTransform.position);
                }
                DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE_HOG], ATTACK_TYPE_HOG, m_pTransform.position);
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.HOG);
                break;
            case ANIMATION_COMPLTE:
                m_pAnimator.SetBool("bAttack", false);
                CommandComplete();
                break;
        }
    }
}
