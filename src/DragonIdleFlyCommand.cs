/*
 * Keeps the dragon drifting between random points inside a box from x 14 to 17 and y -3.5 to 3.5.
 * Speed ramps up by the walk acceleration on each frame, is capped at the stat speed, and drops to
 * zero whenever a point is reached and a new one is picked.
 */
using UnityEngine;

public class DragonIdleFlyCommand : BaseDragonCommand {
	
	private Transform m_pDragonTransform;
	private Vector2 m_pCurrentDest;
	private float m_fVelocity;
	private AllEnemyData.EnemyStatistics m_pStatistics;

	private const float MIN_Y = -3.5f;
	private const float MAX_Y = 3.5f;
	private const float MIN_X = 14.0f;
	private const float MAX_X = 17.0f;

	public DragonIdleFlyCommand (Transform pDragonTransform, Animator pDragonAnimator, AllEnemyData.EnemyStatistics pStatistics) {
		m_pDragonTransform = pDragonTransform;
		m_pStatistics = pStatistics;
		m_pCurrentDest = GetNextRandomPosition ();
	}

	public override void Update (float fDeltaTime) {
		// The acceleration is added once per frame and is not scaled by time, so the ramp is
		// quicker at higher frame rates.
		m_fVelocity += m_pStatistics.fWalkAcceleration;
		m_fVelocity = Mathf.Min (m_fVelocity, m_pStatistics.fSpeed);
		m_pDragonTransform.position = Vector2.MoveTowards (m_pDragonTransform.position, m_pCurrentDest, m_fVelocity * fDeltaTime);

		if (Vector2.Distance(m_pDragonTransform.position, m_pCurrentDest) < 0.1f) {
			m_pCurrentDest = GetNextRandomPosition ();
			m_fVelocity = 0.0f;
		}
	}

	private Vector2 GetNextRandomPosition () {
		float fX = Random.Range (MIN_X, MAX_X);
		float fY = Random.Range (MIN_Y, MAX_Y);

		return new Vector2 (fX, fY);
	}

	public override void DragonDamaged (int iDamage) {}

	public override void HandleMessage(string strMessageType) {}
}
