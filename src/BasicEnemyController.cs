/*
 * Drives a foot enemy that walks left toward the castle until it reaches an attack x set by its
 * height, then pins itself there and plays its attack animation. Wall damage is dealt only when
 * WallAttacked is called, using the "Pitchfork" strength read from its stats in Initialise. Being
 * hit sets the state back to NORMAL. Dying sets the dead animation flag, and EndDeathAnim then
 * drops one coin and raises EnemyDead. Messages go to the base class first and then to the peasant
 * message handler.
 */
using UnityEngine;

public class BasicEnemyController : EnemyBase
{
    const float HALF_HEIGHT = 1.4f;
    const int COIN_REWARD = 1;
    const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;
	const string ATTACK_TYPE = "Pitchfork";

    enum State
    {
        NORMAL,
        ATTACKING,
        DEAD,
    }
    State eState = State.NORMAL;

    private float m_fXMoveToPos = 0.0f;
    private int m_iAttackStrength = 0;
    private PeasantMessageHandler m_pMessageHandler = null;

    public override void Initialise()
    {
        base.Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.BasicEnemy);

        eState = State.NORMAL;

        EnemyHit += HitCallback;
        EnemyDying += DyingCallback;
        // The stop x is 0.7 plus the castle curve value at this enemy's starting height. If the
        // curve returns 0.3, the enemy stops at x = 1.0. It is read once, so the starting y
        // decides it.
        m_fXMoveToPos = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(transform.position.y);

        m_iAttackStrength = m_pEnemyStats.pAttackStrengths[ATTACK_TYPE];

        m_pMessageHandler = new PeasantMessageHandler(transform, m_pAnimator, m_pEnemySpeed);
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
        {
            return;
        }

        if (eState == State.NORMAL)
        {
            MoveEnemy(m_pEnemyStats.fSpeed, fDeltaTime);

            m_pAnimator.SetBool("bAttacking", false);
        }

        // This check runs in every state. An enemy hit while at the wall is set to NORMAL, and in
        // the same update it is clamped back and set to ATTACKING again.
        if (transform.position.x <= m_fXMoveToPos)
        {
            transform.position = new Vector2(m_fXMoveToPos, transform.position.y);
            eState = State.ATTACKING;
            
            m_pAnimator.SetBool("bAttacking", true);
        }
    }
        

    public void HitCallback(WeaponTypes eWeapon, int iDamage)
    {
        eState = State.NORMAL;
    }

    void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bDead", true);
        eState = State.DEAD;
    }

    public void EndDeathAnim()
    {
        CreateCoin(new Vector2(transform.position.x - 1, transform.position.y), COIN_REWARD);
        EnemyDead(gameObject, EnemyTypes.BasicEnemy);
    }

    public void WallAttacked()
    {
        if (m_bIsPaused)
        {
            return;
        }

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.CLANG);

        HitCastleWall(m_iAttackStrength, ATTACK_TYPE, transform.position);
    }

    public override void HandleMessage(string strMessage)
    {
        base.HandleMessage(strMessage);

        m_pMessageHandler.HandleMessage(strMessage);
    }
}
