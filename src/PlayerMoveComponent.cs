/*
 * Connects the platform movement input from the locator to the player controller by assigning its
 * delegates. It then ticks that input each frame with the frame time.
 */
using UnityEngine;

public class PlayerMoveComponent : PlayerControlComponentBase {

	private PlayerController m_pPlayerController;

	private MovementInput m_pInputType;

	public PlayerMoveComponent(PlayerController pPlayerController) {
		m_pPlayerController = pPlayerController;

		m_pInputType = MovementInputResourceLocator.GetInputType ();

		// Held-direction moves pass full strength 1.0, while analog moves pass their own fraction
		// straight through.
		m_pInputType.MoveUp = () => {
			m_pPlayerController.MoveUp(1.0f);			
		};

		m_pInputType.MoveDown = () => {
			m_pPlayerController.MoveDown(1.0f);

		};

		m_pInputType.MoveUpPercent = m_pPlayerController.MoveUp;
		m_pInputType.MoveDownPercent = m_pPlayerController.MoveDown;
		m_pInputType.MoveTo = m_pPlayerController.MovePlayerTo;
	}

	// Update is called once per frame
	public override void Update () {
		m_pInputType.Update (Time.deltaTime);
	}
}
