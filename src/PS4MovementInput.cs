/*
 * Polls InputMapper each frame. A held up button wins over a held down button, and either wins
 * over the analog axis.
 */
using UnityEngine;

public class PS4MovementInput : MovementInput
{
	public PS4MovementInput ()
	{
	}

    public override void Update(float fDelta)
    {
        if(InputMapper.UpHeld())
        {
            MoveUp();
        }
        else if(InputMapper.DownHeld())
        {
            MoveDown();
        }
        else
        {
            float fAxis = InputMapper.GetVerticalAxis();
            // 0.1 dead zone in both directions; e.g. an axis of -0.6 calls MoveDownPercent(0.6),
            // because the sign is flipped to positive.
            if(fAxis > 0.1f)
            {
                MoveUpPercent(fAxis);
            }
            else if(fAxis < -0.1f)
            {
                MoveDownPercent(-fAxis);
            }
        }
    }
}
