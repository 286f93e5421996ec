/*
 * Rolls a barrel left at a random 8.2–9.4 units per second, scaled by the speed controller built
 * in Awake, until it passes the castle wall x for its row. It then sets the exploding animation
 * flag, invokes DamageWall with the "Barrel" strength and destroys itself in the same frame. Awake
 * also registers it with the current level's sortables. SetData must be called before the barrel
 * reaches the wall, because the strength is read from the statistics it stores.
 */
using UnityEngine;
using System;

public class BarrelProjectile : EnemyProjectile
{ 
	private const string ATTACK_TYPE = "Barrel";

	private const float MIN_MOVE_SPEED = 8.2f;
    private const float MAX_MOVE_SPEED = 9.4f;
	private float m_fMoveSpeed;
	private float m_fXMoveToPos;
	private AllEnemyData.EnemyStatistics m_pStatistics;

    private enum State
    {
        NORMAL,
        EXPLODING,
    }
    private State eState;

    public Action<int, string, Vector2> DamageWall = (a, b, d) => {};
	
	void Awake()
	{
        m_pAnimator = GetComponent<Animator>();

        eState = State.NORMAL;
		m_fMoveSpeed = UnityEngine.Random.Range(MIN_MOVE_SPEED, MAX_MOVE_SPEED);	
		// Fixed once from the y at Awake, so the target x does not follow any later vertical move.
		m_fXMoveToPos = CastleController.GetExtraAttackXCurveAtYPos(transform.position.y);
		
		LevelCreator pCurrentLevelCreator = Camera.main.GetComponent<LevelController>().GetCurrentLevelCreator();
		pCurrentLevelCreator.AddObjectToSortables(this);
        SetUpdateSpeed(new SpeedController(m_pAnimator));
	}
	
	public void SetData(AllEnemyData.EnemyStatistics pStatistics)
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
            // m_pSpeed returns 0 while paused or under a zero modifier, which halts the roll; e.g.
            // speed 9 at modifier 0.5 and 0.02 s per frame moves 0.09 units.
            transform.position = new Vector2(transform.position.x - Time.deltaTime * m_fMoveSpeed * m_pSpeed.GetUpdateSpeed(), transform.position.y);
        }

		if (transform.position.x < m_fXMoveToPos)
		{
            eState = State.EXPLODING;
            m_pAnimator.SetBool("bExploding", true);
			WallAttacked();
			DestroySelf();
		}
	}
	
	public void DestroySelf()
	{
		Destroy(gameObject);
	}
	
	private void WallAttacked()
	{
		DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
	}
}
