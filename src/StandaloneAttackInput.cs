/*
 * Desktop attack input: left-mouse presses in the edge zones fire Shoot, and InputMapper fire
 * buttons fire Shoot and ShootRepeat.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class StandaloneAttackInput : AttackInput
{
    public StandaloneAttackInput()
    {
    }

    public override void Update(float fDelta)
    {
        if(Input.GetMouseButton(0))
        {
            // UI under the pointer blocks mouse shots only; the button checks below still run.
            if(!EventSystem.current.IsPointerOverGameObject())
            {
                Vector2 pTouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                //Make sure touch very close to the screen edges so they dont shoot in the movement zone
                if (pTouchPos.x <= -5.3f ||
                    pTouchPos.x >= 5.6f)
                {
                    // Only the press frame shoots; holding the mouse never calls ShootRepeat.
                    if(Input.GetMouseButtonDown(0))
                    {
                        Shoot();
                    }
                }
            }
        }

        // A mouse press and a button press can both call Shoot in the same frame.
        if (InputMapper.FireDown())
        {
            Shoot();
        }

        if (InputMapper.FireHeld())
        {
            ShootRepeat();
        }
    }
}
