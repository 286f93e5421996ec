/*
 * Moves the dragon toward a fixed death point at two units per second and, once it arrives, sets
 * the Animator's Dead flag on every later frame. Damage and messages are ignored while this
 * command runs.
 */
using UnityEngine;

public class DragonDieCommand : BaseDragonCommand {
	private const int WALK_SPEED = 2;

	private Animator m_pDragonAnimator;
	private Transform m_pTransform;

	private Vector2 m_pDiePos;

	public DragonDieCommand(Transform pDragonTransform, Animator pDragonAnimator){
		m_pTransform = pDragonTransform;
		m_pDragonAnimator = pDragonAnimator;
		SetUpWalkPos ();
	}

	private void SetUpWalkPos(){
		m_pDiePos = new Vector2(16, 0);
	}

	private void TriggerDieAnim() {
		m_pDragonAnimator.SetBool ("Dead", true);
	}

	public override void Update(float fDeltaTime){
		m_pTransform.position = Vector2.MoveTowards (m_pTransform.position, m_pDiePos, WALK_SPEED * fDeltaTime);
		// Exact equality works here because MoveTowards returns the target itself once the
		// remaining distance is within one step.
		if ((Vector2)m_pTransform.position == m_pDiePos) {
			TriggerDieAnim ();
		}
	}
	public override void DragonDamaged (int iDamage) {}
	public override void HandleMessage(string strMessageType) {}
}
