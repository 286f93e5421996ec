/*
 * Combines touch and button movement input. A wrapped MobileMovementInput forwards all five of its
 * callbacks into this object's callbacks, then InputMapper buttons and the axis are checked as in
 * PS4MovementInput.
 */
using UnityEngine;
using CastleInvasion2;

public class PSVitaMovementInput : MovementInput
{
    private MobileMovementInput m_pTouch = null;

    public PSVitaMovementInput()
    {
        // Each forwarding lambda reads this object's field when called, so handlers assigned after
        // construction still receive touch moves.
        m_pTouch = new MobileMovementInput();
        m_pTouch.MoveDown += () => { MoveDown(); };
        m_pTouch.MoveDownPercent += (fPercent) => { MoveDownPercent(fPercent); };
        m_pTouch.MoveTo += (fPosition) => { MoveTo(fPosition); };
        m_pTouch.MoveUp += () => { MoveUp(); };
        m_pTouch.MoveUpPercent += (fPercent) => { MoveUpPercent(fPercent); };
    }

    public override void Update(float fDelta)
    {
        // Touch runs first, so a touch MoveTo and a button or axis move can both happen in one
        // frame.
        m_pTouch.Update(fDelta);

        if (InputMapper.UpHeld())
        {
            MoveUp();
        }
        else if (InputMapper.DownHeld())
        {
            MoveDown();
        }
        else
        {
            float fAxis = InputMapper.GetVerticalAxis();
            // Same 0.1 dead zone as on PS4; a negative axis is passed on as a positive percent.
            if (fAxis > 0.1f)
            {
                MoveUpPercent(fAxis);
            }
            else if (fAxis < -0.1f)
            {
                MoveDownPercent(-fAxis);
            }
        }
    }
}
