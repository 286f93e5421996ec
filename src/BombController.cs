/*
 * A bomb projectile that flies left at a random speed between 8.2 and 9.4, scaled by the update
 * speed, and switches to exploding once it passes the castle curve x. In Awake it hooks its
 * child's animation controller. The damage callback plays an explosion sound and raises DamageWall
 * with the "Bomb" strength. The completion callback destroys the bomb. SetData must be called
 * before the damage callback fires, because WallAttacked reads m_pStatistics.
 */
using UnityEngine;

public class BombController : EnemyProjectile
{
    const string ATTACK_TYPE = "Bomb";
    const float MIN_MOVE_SPEED = 8.20f;
    const float MAX_MOVE_SPEED = 9.40f;

    float m_fMoveSpeed = 0.0f;
    float m_fXMoveToPos = 0.0f;

    AllEnemyData.EnemyStatistics m_pStatistics = null;

    enum State
    {
        NORMAL,
        EXPLODING
    }
    State eState = State.NORMAL;

    public System.Action<int, string, Vector2> DamageWall = (a,b,c) => { };

    void Awake()
    {
        m_pAnimator = transform.FindChild("BombPrefab").GetComponent<Animator>();
        eState = State.NORMAL;
        m_fMoveSpeed = Random.Range(MIN_MOVE_SPEED, MAX_MOVE_SPEED);
        // Unlike the foot enemies, this uses the curve value with no 0.7 added. It is read at
        // Awake, so the spawn height decides it.
        m_fXMoveToPos = CastleController.GetExtraAttackXCurveAtYPos(transform.position.y);

        LevelCreator pLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
        pLevelCreator.AddObjectToSortables(this);

        BombAnimationController pAnimationController = transform.FindChild("BombPrefab").GetComponent<BombAnimationController>();
        pAnimationController.OnExplodeAnimComplete += DestroySelf;
        pAnimationController.OnDamageWall += WallAttacked;

        SetUpdateSpeed(new SpeedController(m_pAnimator));
    }

    public void SetData (AllEnemyData.EnemyStatistics pStatistics)
    {
        m_pStatistics = pStatistics;
    }

    void Update()
    {
        if (m_bIsPaused)
        {
            return;
        }

        if (eState == State.NORMAL)
        {
            // With a speed of 9, a delta of 0.02 and an update speed of 1, the bomb moves 0.18
            // units per frame.
            transform.position = new Vector2(transform.position.x - Time.deltaTime * m_fMoveSpeed * m_pSpeed.GetUpdateSpeed(), transform.position.y); 
        }

        // Once past the stop x, the bomb no longer moves, because movement happens only in NORMAL.
        // The bool is set again every unpaused frame.
        if (transform.position.x < m_fXMoveToPos)
        {
            eState = State.EXPLODING;

            m_pAnimator.SetBool("bExploding", true);
        }
    }

    public void DestroySelf()
    {
        Destroy(gameObject);
    }

    public void WallAttacked()
    {
        SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.EXPLOSION);
        DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
    }
}
