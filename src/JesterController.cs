/*
 * Runs the jester. It walks in while NORMAL or DAMAGED, and on reaching x = 16 it is pinned there,
 * switched to ATTACKING and given its attack animation. ReleaseBombs throws three bombs from fixed
 * offsets, each wired to the level's wall damage, and Die pays out coins and reports the jester
 * dead; neither is called within this class. A hit sets the state to NORMAL, and dying sets DEAD,
 * which stops movement.
 */
using UnityEngine;

public class JesterController : EnemyBase 
{
    private enum State
    {
        NORMAL,
        DAMAGED,
        ATTACKING,
        DEAD
    }

    private State eState;
    private GameObject m_pBomb;
    private const float DIST_TO_BOTTOM_EDGE = 0.5f;
    /// <summary>
    /// x position where the jester stops to attack.
    /// </summary>
    private const float ATTACK_DIST = 16.0f;
    private const float DIST_TO_BOTTOM_OF_ENEMY = 0.38f;
    /// <summary>
    /// Cached once in Initialise; every bomb's DamageWall is forwarded to this level creator.
    /// </summary>
    private LevelCreator m_pLevel;

    /// <summary>
    /// Offsets from the jester's position. A jester at (16, 1) starts its three bombs at (15.2,
    /// 1.84), (15.19, 1.4) and (15.19, 0.966).
    /// </summary>
    private static Vector2 BOMB_1_OFFSET = new Vector2(-0.8f, 0.84f);
    private static Vector2 BOMB_2_OFFSET = new Vector2(-0.81f, 0.4f);
    private static Vector2 BOMB_3_OFFSET = new Vector2(-0.81f, -0.034f);

    public override void Initialise()
    {
        Initialise(DIST_TO_BOTTOM_OF_ENEMY, EnemyTypes.Jester);
        m_pBomb = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.JesterBomb);
        m_pLevel = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        eState = State.NORMAL;
        EnemyHit += HitCallback;
        EnemyDying += DyingCallback;
    }

    protected override void UpdateEnemy(float fDeltaTime)
    {
        if(m_bIsPaused)
            return;

        //Normal movement
        if(eState == State.NORMAL || eState == State.DAMAGED)
            MoveEnemy(m_pEnemyStats.fSpeed, fDeltaTime);

        //Attack movement: stop at position
        if(transform.position.x < ATTACK_DIST)
        {
            // Only a NORMAL or DAMAGED jester is pinned; one that is ATTACKING or DEAD stays where
            // it is.
            if(eState == State.NORMAL || eState == State.DAMAGED)
            {
                transform.position = new Vector2(ATTACK_DIST, transform.position.y);
                eState = State.ATTACKING;
                m_pAnimator.SetBool("bAttack", true);
            }
        }
    }

    public void HitCallback(WeaponTypes eWeapon, int iDamage)
    {
        eState = State.NORMAL;
    }

    private void DyingCallback(GameObject pEnemy)
    {
        //stop moving, play animation
        m_pAnimator.SetBool("bDie", true);
        eState = State.DEAD;
    }

    public void ReleaseBombs()
    {
        //Create 3 bombs
        CreateBomb((Vector2)transform.position + BOMB_1_OFFSET);
        CreateBomb((Vector2)transform.position + BOMB_2_OFFSET);
        CreateBomb((Vector2)transform.position + BOMB_3_OFFSET);

        //Sound effect
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.BOMB_THROW);
    }

    private void CreateBomb(Vector2 pPosition)
    {
        GameObject pBomb = (GameObject)Instantiate(m_pBomb, pPosition, Quaternion.identity);
        // Each bomb gets the jester's speed source and stats, and its wall damage goes to the
        // cached level.
        pBomb.GetComponent<BombController>().SetUpdateSpeed(m_pEnemySpeed);
        pBomb.GetComponent<BombController>().SetData(m_pEnemyStats);
        pBomb.GetComponent<BombController>().DamageWall += m_pLevel.DamageWall;
    }

    public void Die()
    {
        // The coin is dropped half a unit left of the jester.
        CreateCoin(new Vector2(transform.position.x - DIST_TO_BOTTOM_EDGE, transform.position.y), m_pEnemyStats.iCoins);
        EnemyDead(gameObject, EnemyTypes.Jester);
    }
}
