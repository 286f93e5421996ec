/*
 * Base for movement input: Update reports up and down steps, percent moves or an absolute MoveTo
 * target through callbacks that default to no-ops.
 */
using System;

public abstract class MovementInput
{
    public Action MoveUp = () => { };
    public Action MoveDown = () => { };
    public Action<float> MoveUpPercent = (a) => { };
    public Action<float> MoveDownPercent = (a) =>{ };
    public Action<float> MoveTo = (a) => { };

    public abstract void Update(float fDelta);
}
