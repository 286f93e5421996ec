/*
 * Turns touches in the left and right edge zones into shots. A touch that has just begun fires
 * Shoot, and every other phase of such a touch fires ShootRepeat.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MobileAttackInput : AttackInput
{
    public MobileAttackInput()
    {
    }

    public override void Update(float fDelta)
    {
        for(int i = 0; i < Input.touchCount; ++i)
        {
            // A single touch over UI ends the whole update, so later touches in the same frame are
            // ignored too.
            if(EventSystem.current.IsPointerOverGameObject(Input.GetTouch(i).fingerId))
            {
                return;
            }

            Touch pTouch = Input.GetTouch(i);
            // The thresholds below are world-space x values and exactly complement
            // MobileMovementInput's zone, so a touch either shoots or moves.
            Vector2 pTouchPos = Camera.main.ScreenToWorldPoint(pTouch.position);

            //Make sure touch very close to the screen edges so they dont shoot in the movement zone
            if (pTouchPos.x <= -5.3f ||
                pTouchPos.x >= 5.6f)
            {
                // The default branch covers Moved, Stationary, Ended and Canceled, so ShootRepeat
                // also fires on the frame the finger lifts.
                switch (pTouch.phase)
                {
                    case TouchPhase.Began:

                        Shoot();

                        break;
                    default:

                        ShootRepeat();

                        break;
                }
            }
        }
    }
}
