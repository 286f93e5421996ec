/*
 * Default full control mode. Each frame, unless paused or game over, it updates swipe, then
 * movement, then attack, using components built in Start from the player and main camera
 * controllers.
 */
using UnityEngine;

public class PlayerTouchController : PlayerControlTypeBase {
	
	private PlayerMoveComponent m_pPlayerMovement;
	private PlayerAttackComponent m_pPlayerAttack;
	private SwipeComponent m_pSwipeComponent;

	private bool m_bGameOver;

	// Use this for initialization
	void Start () {
		PlayerController pPlayerController = GetComponent<PlayerController> ();
		m_pPlayerMovement = new PlayerMoveComponent (pPlayerController);

		PlayerAnimationController pPlayerAnimationController = GetComponent<PlayerAnimationController> ();
		m_pPlayerAttack = new PlayerAttackComponent (pPlayerAnimationController);
		
		CameraController pCameraController = Camera.main.GetComponent<CameraController> ();
		// Uses the default All swipe type, so both directions reach the camera.
		m_pSwipeComponent = new SwipeComponent (pCameraController);
	}
	
	// Update is called once per frame
	void Update () {
		if(m_bIsPaused || m_bGameOver) {
			return;
		}

		m_pSwipeComponent.Update ();
		m_pPlayerMovement.Update ();
		m_pPlayerAttack.Update ();
	}

	/// <summary>
	/// The flag is never cleared, so updates stop for good once it is set.
	/// </summary>
	private void GameOver() {
		m_bGameOver = true;
	}
}
