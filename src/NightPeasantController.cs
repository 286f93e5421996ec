/*
 * Controls a night peasant that walks left at its statistics speed to a point 0.7 right of the
 * castle wall curve for its row. On arrival it snaps to that x and plays its attack animation.
 * Hits reset the state to NORMAL, and death sets the dead animation. EndDeathAnim spawns the coins
 * and raises EnemyDead. WallAttacked, skipped while paused, plays a clang and hits the wall with
 * the "Pitchfork" strength cached at Initialise.
 */
using UnityEngine;

public class NightPeasantController : EnemyBase
{
    private const string ATTACK_TYPE = "Pitchfork";
    private const float HALF_HEIGHT = 1.4f;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.4f;

    private enum State
    {
        NORMAL,
        ATTACKING,
        DEAD,
    }
    private State eState;
    private float m_fXMoveToPos;
    private int m_iAttackStrength;
    
    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.NightPeasant);

        eState = State.NORMAL;
        EnemyHit += HitCallback;
        EnemyDying += DyingCallback;
        // The stop x is computed once from the starting row, so a later change in y does not move
        // it.
        m_fXMoveToPos = 0.7f + CastleController.GetExtraAttackXCurveAtYPos(transform.position.y);
        m_iAttackStrength = m_pEnemyStats.pAttackStrengths[ATTACK_TYPE];
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
        {
            return;
        }

        if (eState == State.NORMAL)
        {
            MoveEnemy(m_pEnemyStats.fSpeed, fDeltaTime);
        }

        // Evaluated in every state, so once at the stop point the state becomes ATTACKING each
        // frame, overriding NORMAL from a hit and DEAD from dying.
        if (transform.position.x <= m_fXMoveToPos)
        {
            // Clamping keeps a frame's overshoot from carrying the peasant past the stop point.
            transform.position = new Vector2(m_fXMoveToPos, transform.position.y);
            eState = State.ATTACKING;
            m_pAnimator.SetBool("bAttacking", true);
        }
    }

    public void HitCallback(WeaponTypes eWeapon, int iDamage)
    {
        eState = State.NORMAL;
    }

    private void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bDead", true);
        eState = State.DEAD;
    }

    public void EndDeathAnim()
    {
        // Coins appear one unit left of the peasant, with the count taken from its statistics.
        CreateCoin((Vector2)transform.position - new Vector2(1, 0), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.NightPeasant);
    }

    public void WallAttacked()
    {
        if (m_bIsPaused)
        {
            return;
        }

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.CLANG);
        HitCastleWall(m_iAttackStrength, ATTACK_TYPE, (Vector2)transform.position);
    }
}
