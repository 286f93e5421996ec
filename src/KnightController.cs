/*
 * Drives an enemy that walks left until it reaches a stopping line in front of the castle, then
 * holds there in its attack animation. Initialise must run before any update. It picks the enemy
 * type from the active scene, fixes the stopping x and the attack strength, and subscribes to the
 * base class's hit and dying events. Each UpdateEnemy call moves the enemy and clamps it at the
 * line. A hit sends it back to walking, and after death EndDeathAnim drops the coin and reports
 * the removal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class KnightController : EnemyBase 
{
    // **************************************************************
    private enum State
    {
        NORMAL,
        ATTACKING,
        DEAD
    }
    // *************************************************************
    private const string ATTACK_TYPE = "Sword";
    private const float DIST_TO_BOTTOM_OF_ENEMY = 1.0f;
    private const float DIST_TO_CASTLE = 2.0f;
    // *************************************************************
    private State eState;
    // *************************************************************
    private float m_fXMoveToPos;
    private int m_iAttackStrength;
    // *************************************************************
    public override void Initialise()
    {
        // *********************************************
        EnemyTypes eEnemyType;
        // Any scene other than NightGameScene gets the ordinary Knight type, which the base
        // Initialise uses along with the foot offset.
        if (SceneManager.GetActiveScene().name == "NightGameScene")
        {
            eEnemyType = EnemyTypes.NightKnight;
        }
        else
        {
            eEnemyType = EnemyTypes.Knight;
        }
        this.Initialise(DIST_TO_BOTTOM_OF_ENEMY, eEnemyType);
        // ********************************************
        eState = State.NORMAL;
        
        this.EnemyHit += new System.Action<WeaponTypes, int>(HitCallback);
        this.EnemyDying += new System.Action<GameObject>(DyingCallback);

        // The stopping line is the castle's attack curve at this enemy's height plus 2 units, so a
        // curve value of 1.5 gives 3.5. It is computed once here, so the enemy's y must already be
        // set.
        m_fXMoveToPos = CastleController.GetExtraAttackXCurveAtYPos(this.transform.position.y) + DIST_TO_CASTLE;
        m_iAttackStrength = m_pEnemyStats.pAttackStrengths[ATTACK_TYPE];
    }
    // ************************************************************
    protected override void UpdateEnemy(float fDeltaTime)
    {
        if (m_bIsPaused)
            return;

        // If not hit or attacking then move forwards
        if (eState == State.NORMAL)
        {
            // Only the walking state moves; the attacking and dead states stay where they are.
            this.MoveEnemy(m_pEnemyStats.fSpeed, fDeltaTime);
        }

        // Overshoot is snapped back: with a line at 3.5, a step to 3.4 puts the enemy at 3.5 and
        // switches it to attacking.
        if (this.transform.position.x < m_fXMoveToPos)
        {
            this.transform.position = new Vector2(m_fXMoveToPos, this.transform.position.y);
            eState = State.ATTACKING;
			m_pAnimator.SetBool("bAttacking", true);	
        }
    }
    // ************************************************************
    public void HitCallback(WeaponTypes eWeapon, int iDamage)
    {
        // A hit puts the knight back into walking and clears the attack flag until UpdateEnemy
        // finds it past the stopping line again.
        eState = State.NORMAL;
		m_pAnimator.SetBool("bAttacking", false);
    }

    void DyingCallback(GameObject pEnemy)
    {
        m_pAnimator.SetBool("bDead", true);
        eState = State.DEAD;
    }

    public void EndDeathAnim()
    {
        // The coin spawns one unit left of the enemy, with the coin count from its stats, before
        // the enemy is reported dead.
        this.CreateCoin(new Vector2(this.transform.position.x - 1.0f, this.transform.position.y), m_pEnemyStats.iCoins);  
        this.EnemyDead(this.gameObject, EnemyTypes.Knight);
    }

    public void WallAttacked()
    {
        if (m_bIsPaused)
            return;

        // Each unpaused call plays the clash sound and damages the castle with the strength cached
        // in Initialise.
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.SWORD_CLASH);
        this.HitCastleWall(m_iAttackStrength, ATTACK_TYPE, transform.position);
    }
}
