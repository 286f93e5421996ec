/*
 * Runs one sword strike by the commander against the castle wall, but only when he stands at the
 * shield position; anywhere else Init completes the command at once. Messages drive it, not
 * Update. An attack-wall message deals the damage and plays the clash sound. Animation-complete
 * clears the attack flag and ends the command, while dying and force-quit only clear the flag.
 */
using UnityEngine;

public class CommanderAttackCommand : CommanderCommandBase
{
    private const string ATTACK_WALL = "AttackWall";
    private const string ATTACK_TYPE = "Sword";

    private Animator m_pAnimator;
    private Transform m_pTransform;
    AllEnemyData.EnemyStatistics m_pStatistics;

    public CommanderAttackCommand(Animator pAnim, Transform pTrans, AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pAnimator = pAnim;
        m_pTransform = pTrans;
        m_pStatistics = pStatistics;
    }

    public override void Init()
    {
        if(CanExecute())
        {
            m_pAnimator.SetBool("bAttack", true);
        }
        else
        {
            CommandComplete();
        }
    }

    private bool CanExecute()
    {
        Vector2 pMoveToPos = CommanderPositions.POSITIONS[(int)CommanderPosition.Shield];
        // The Vector2 is widened with z = 0, so a transform at any other depth never matches.
        // Unity's Vector3 equality allows only a tiny tolerance, so a move must have ended exactly
        // on this point.
        if(m_pTransform.position == (Vector3)pMoveToPos)
        {
            return true;
        }
        return false;
    }

    public override void Update(float fDeltaTime)
    {

    }

    public override void HandleMessage(string strMessage, object pParams)
    {
        switch(strMessage)
        {
            case ATTACK_WALL:
                DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, m_pTransform.position);
                SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.SWORD_CLASH_LIGHT);
                break;
            case CommanderController.ANIMATION_COMPLETE:
                m_pAnimator.SetBool("bAttack", false);
                CommandComplete();
                break;
            case CommanderController.COMMANDER_DYING:
            case CommanderController.FORCE_QUIT_COMMAND:
                m_pAnimator.SetBool("bAttack", false);
                break;
        }
    }
}
