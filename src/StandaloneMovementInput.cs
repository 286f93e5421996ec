/*
 * Desktop movement: a mouse press outside UI moves the player toward the pointer's height, and
 * held keys or the vertical axis move up or down. Keys take priority over the axis.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using CastleInvasion2;

public class StandaloneMovementInput : MovementInput {
	public StandaloneMovementInput() {
	}

	public override void Update(float fDelta) {
		// Move to tap the screen
		if (Input.GetMouseButton (0) && !EventSystem.current.IsPointerOverGameObject())
		{
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Only presses within a fixed world x band count.
			if (touchPos.x > -5.3f && touchPos.x < 5.6f) {
				// Maps screen y to world height: halfway up the screen gives WORLD_HEIGHT / 2.
				MoveTo(Input.mousePosition.y / Screen.height * Constants.WORLD_HEIGHT);
			}
		}

		// Move using directional keys
		if(InputMapper.UpHeld()) {
			MoveUp();
		}
		else if(InputMapper.DownHeld()) {
			MoveDown();
		}
		else {
			float axisAmount = InputMapper.GetVerticalAxis();
			if(axisAmount > 0.0f) {
				MoveUpPercent(axisAmount);
			}
			else if(axisAmount < 0.0f) {
				// Negated so that the down handler receives a positive fraction.
				MoveDownPercent(-axisAmount);
			}
		}
	}
}
