/*
 * Runs one wizard attack driven by animation messages: the constructor starts the attack
 * animation, "SpawnProjectile" creates a projectile offset from the wizard and wires its wall
 * damage to the level, and "FinishAnim" clears the flag and reports completion. The die message
 * only stops the animation without completing, leaving the controller to replace the command.
 * Update is empty because all progress comes from messages.
 */
using UnityEngine;

public class WizardAttackCommand : WizardCommandBase
{
    private const string SPAWN_PROJECTILE = "SpawnProjectile";
    private const string FINISH_ANIM = "FinishAnim";

    private const float PROJECTILE_X_OFFSET = -0.6f;
    private const float PROJECTILE_Y_OFFSET = 0.8f;

    private Transform m_pTransform;
    private Animator m_pAnimator;
    private AllEnemyData.EnemyStatistics m_pStatistics;
    private LevelCreator m_pLevel;

    public WizardAttackCommand(Transform pWizardTransform, Animator pAnimator, AllEnemyData.EnemyStatistics pStatistics, LevelCreator pLevel)
    {
        m_pTransform = pWizardTransform;
        m_pAnimator = pAnimator;
        m_pStatistics = pStatistics;
        m_pLevel = pLevel;

        m_pAnimator.SetBool("bAttack", true);
    }
    

    public override void HandleMessage(string strMessage)
    {
        switch (strMessage)
        {
            case SPAWN_PROJECTILE:
                SpawnProjectile();
                break;

            case FINISH_ANIM:
                m_pAnimator.SetBool("bAttack", false);
                CommandComplete();
                break;

            case WizardController.WIZARD_DIE_MESSAGE:
                m_pAnimator.SetBool("bAttack", false);
                break;
        }
    }

    private void SpawnProjectile()
    {
        GameObject pProjectile = GameObject.Instantiate<GameObject>(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.WizardProjectile));
        // The offsets place the projectile to the left of and above the wizard, for example a
        // wizard at (10, 0) fires from (9.4, 0.8).
        pProjectile.transform.position = new Vector2(m_pTransform.position.x + PROJECTILE_X_OFFSET, m_pTransform.position.y + PROJECTILE_Y_OFFSET);

        pProjectile.GetComponent<WizardProjectileController>().SetData(m_pStatistics);
        pProjectile.GetComponent<WizardProjectileController>().DamageWall += m_pLevel.DamageWall;
    }

    public override void Update(float fDeltaTime)
    {
    }
}
