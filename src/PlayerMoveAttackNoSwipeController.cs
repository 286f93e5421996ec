/*
 * Control mode that moves and attacks without swipes. It builds both components in Start, then
 * each frame updates movement before attack unless paused.
 */
using UnityEngine;

public class PlayerMoveAttackNoSwipeController : PlayerControlTypeBase {
	
	private PlayerMoveComponent m_pPlayerMovement;
	private PlayerAttackComponent m_pPlayerAttack;

	// Use this for initialization
	void Start () {
		PlayerController pPlayerController = GetComponent<PlayerController> ();
		m_pPlayerMovement = new PlayerMoveComponent (pPlayerController);

		PlayerAnimationController pPlayerAnimationController = GetComponent<PlayerAnimationController> ();
		m_pPlayerAttack = new PlayerAttackComponent (pPlayerAnimationController);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bIsPaused) {
			return;
		}

		m_pPlayerMovement.Update ();
		m_pPlayerAttack.Update ();
	}
}
