/*
 * The executioner's attack step. It may start only when within reach of the castle wall at its
 * current height, and it then drives the attack animation and reacts to animation messages.
 * DamageWall hits the wall with the Axe strength from the enemy statistics and plays a clang.
 * SkipBack sets a target five units to the right that Update eases toward, and FinishAnim ends the
 * step.
 */
using UnityEngine;

public class ExecutionerAttackCommand : ExecutionerCommandBase
{
    private const string SKIP_BACK = "SkipBack";
    private const string DAMAGE_WALL = "DamageWall";
    private const string EXECUTIONER_WEAPON = "Axe";
    private const string FINISH_ANIM = "FinishAnim";

    private const float JUMP_AMOUNT = 5f;

    private Animator m_pAnimator;
    private Transform m_pTransform;
    private Vector2 m_pJumpToPos;
    private bool m_bSkipBack;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private EnemyMovementComponent m_pMovement;

    public ExecutionerAttackCommand(Transform pTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics, EnemyMovementComponent pMovement)
    {
        m_pAnimator = pAnimator;
        m_pTransform = pTransform;
        m_pStatistics = pStatistics;
        m_pMovement = pMovement;
    }

    public override bool CanExecute()
    {
        // Reach is 0.7, plus the castle's extra offset at this height, plus 0.75; with an offset
        // of 1, the executioner must be left of x = 2.45.
        float fTarget = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(m_pTransform.position.y) + 0.75f;

        if (m_pTransform.position.x < fTarget)
        {
            return true;
        }

        return false;
    }

    public override void Init()
    {
        m_pAnimator.SetBool("bAttack", true);
    }

    private void SetUpJumpPos()
    {
        m_pJumpToPos = new Vector2(m_pTransform.position.x + JUMP_AMOUNT, m_pTransform.position.y);
        // Until SkipBack arrives no target is set, so Update does nothing.
        m_bSkipBack = true;
    }

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case FINISH_ANIM:
                m_pAnimator.SetBool("bAttack", false);
                CommandComplete();
                break;
            case DAMAGE_WALL:
                DamageWall(m_pStatistics.pAttackStrengths[EXECUTIONER_WEAPON], EXECUTIONER_WEAPON, m_pTransform.position);
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.CLANG);
                break;
            case SKIP_BACK:
                SetUpJumpPos();
                break;
            // A forced ending clears the animation but does not raise CommandComplete.
            case ExecutionerController.FORCE_COMPLETE:
                m_pAnimator.SetBool("bAttack", false);
                break;
        }
    }

    public override void Update(float fDeltaTime)
    {
        // Lerping by frame time closes that fraction of the remaining gap each frame: 5 units away
        // at 0.02 s moves 0.1, so the approach slows down, and it halts while movement is blocked.
        if (m_bSkipBack && m_pMovement.CanMove())
        {
            // Adjusted lerp function to become movement towards point
            m_pTransform.position = Vector2.Lerp(m_pTransform.position, m_pJumpToPos, fDeltaTime);
        }
    }
}
