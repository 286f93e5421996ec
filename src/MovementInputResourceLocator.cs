/*
 * Supplies movement input; GetInputType returns a new MobileMovementInput on every call.
 */
using UnityEngine;

public class MovementInputResourceLocator
{
    public MovementInputResourceLocator()
    {
    }

    public static MovementInput GetInputType()
    {
        return new MobileMovementInput();
    }
}
