/*
 * Maps touches in the central band of the screen to a vertical MoveTo target.
 */
using UnityEngine;
using CastleInvasion2;

using UnityEngine.EventSystems;

public class MobileMovementInput : MovementInput
{
    public MobileMovementInput()
    {
    }

    public override void Update(float fDelta)
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch pTouch = Input.GetTouch(i);

            // As in MobileAttackInput, a touch over UI stops processing of all remaining touches
            // this frame.
            if (EventSystem.current.IsPointerOverGameObject(pTouch.fingerId))
            {
                return;
            }

            // Only Began and Moved send a target, so a finger held still sends nothing.
            switch(pTouch.phase)
            {
                case TouchPhase.Began:
                case TouchPhase.Moved:
                    Vector2 pTouchPos = Camera.main.ScreenToWorldPoint(pTouch.position);
                    // The strict bounds are the complement of the attack zone's edge checks.
                    if(pTouchPos.x > -5.3f && pTouchPos.x < 5.6f)
                    {
                        // Uses the screen-pixel y, not the world point; e.g. y = 540 on a
                        // 1080-pixel-high screen gives 0.5 × WORLD_HEIGHT.
                        MoveTo(((pTouch.position.y / Screen.height) * Constants.WORLD_HEIGHT));
                    }
                    break;
            }
        }
    }
}
