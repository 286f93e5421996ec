/*
 * Control mode that runs only the attack component each frame. It stops while paused or once
 * GameOver has set its flag.
 */
using UnityEngine;

public class PlayerAttackOnlyController : PlayerControlTypeBase {

	private PlayerAttackComponent m_pPlayerAttack;

	private bool m_bGameOver;

	// Use this for initialization
	void Start () {
		PlayerAnimationController pPlayerAnimationController = GetComponent<PlayerAnimationController> ();
		m_pPlayerAttack = new PlayerAttackComponent (pPlayerAnimationController);
	}
	
	// Update is called once per frame
	void Update () {
		if (m_bIsPaused || m_bGameOver) {
			return;
		}

		m_pPlayerAttack.Update ();
	}

	/// <summary>
	/// The flag is never cleared, so attack updates stop for the rest of this component's life.
	/// </summary>
	private void GameOver() {
		m_bGameOver = true;
	}
}
