/*
 * Drives a night dwarf that walks left at its statistics speed until it reaches a stop point 0.7
 * right of the castle wall curve for its row. There it is clamped in place and switched to its
 * castle animation. A hit returns it to the normal state, and dying sets the dead animation and
 * state. EndDeathAnim drops the dwarf's coins and reports its death. WallAttacked plays a clang
 * and damages the wall with the "Axe" strength read at Initialise.
 */
using UnityEngine;

public class NightDwarfController : EnemyBase
{
	private const string ATTACK_TYPE = "Axe";
    private const float HALF_HEIGHT = 0.8f;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.21f;
    private const float CASTLE_ATTACK_OFFSET = 0.7f;

    private enum State
    {
        NORMAL,
        ATTACKING,
        DEAD,
    }
    private State eState;
    private float m_fXMoveToPos;
	private int m_iAttackStrenth;
    
    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.NightDwarf);

        eState = State.NORMAL;
        EnemyHit += HitCallback;
        EnemyDying += DyingCallback;
        // Fixed from the starting y; e.g. a curve value of -5 gives a stop x of -4.3.
        m_fXMoveToPos = CASTLE_ATTACK_OFFSET + CastleController.GetExtraAttackXCurveAtYPos(transform.position.y); 
		m_iAttackStrenth = m_pEnemyStats.pAttackStrengths[ATTACK_TYPE];
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
        {
            return;
        }

        // Only NORMAL moves the dwarf, so ATTACKING and DEAD hold it in place.
        if (eState == State.NORMAL)
        {
            MoveEnemy(m_pEnemyStats.fSpeed, fDeltaTime);
        }

        // Not gated by state: at the stop point every frame sets ATTACKING again, including after
        // HitCallback or DyingCallback changed the state.
        if (transform.position.x <= m_fXMoveToPos)
        {
            transform.position = new Vector2(m_fXMoveToPos, transform.position.y);
            eState = State.ATTACKING;
            m_pAnimator.SetBool("bAtCastle", true);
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
        // The coins spawn one unit left of the dwarf's position.
        CreateCoin((Vector2)transform.position - new Vector2(1, 0), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.NightDwarf);
    }

    public void WallAttacked()
    {
        // While paused no sound plays and no damage is sent.
        if (m_bIsPaused)
        {
            return;
        }

        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.CLANG);
        HitCastleWall(m_iAttackStrenth, ATTACK_TYPE, transform.position);
    }
}
