/*
 * Sends a pint left at a random 8.2–9.4 units per second, scaled by its speed controller, until it
 * crosses the castle wall x for its row. At that point it flags the exploding animation, plays the
 * metal cup sound, calls DamageWall with the "Pint" strength and destroys itself in the same
 * frame. Awake registers it with the level's sortables and builds the controller. SetData must
 * supply the statistics before the wall is reached.
 */
using UnityEngine;
using System;

public class PintProjectile : EnemyProjectile
{ 
    private const string ATTACK_TYPE = "Pint";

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
		// The target x is taken from the row at Awake, so it must be positioned before Awake runs.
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
            transform.position = new Vector2(transform.position.x - Time.deltaTime * m_fMoveSpeed * m_pSpeed.GetUpdateSpeed(), transform.position.y);
        }

		// Checked after moving in the same frame, so the pint explodes on the first frame its x
		// falls below the wall x.
		if (transform.position.x < m_fXMoveToPos)
		{
            eState = State.EXPLODING;
            m_pAnimator.SetBool("bExploding", true);
            SceneAudio.GetInstance().PlayAudio(SoundEffectPaths.METAL_CUP);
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
		// The statistics must contain a "Pint" entry; the strength is read only at impact.
		DamageWall(m_pStatistics.pAttackStrengths[ATTACK_TYPE], ATTACK_TYPE, transform.position);
	}
}
