/// <summary>
/// Crossbow pattern of 30 commands that sweeps up and back down, firing twelve shots with no waits
/// between them. The upward pass fires at bottom back, bottom front, bottom bale front, centre
/// front and centre back, then takes a short wait. The second pass fires at top back, top front,
/// top bale front, centre front, bottom bale front, bottom front and bottom back. It then waits
/// briefly, hides the crossbow and moves to bottom bale back, with no Rest or long wait at the end.
/// </summary>
public class NegaArcherAttackPattern8 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern8()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.StartMoveAnim,
            NegaArcherCommands.EquipCrossbow,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,          // BOTTOM BACK
            NegaArcherCommands.MoveBottomFront,
            NegaArcherCommands.FireWeapon,          // BOTTOM FRONT
            NegaArcherCommands.MoveBottomBaleFront,
            NegaArcherCommands.FireWeapon,          // BOTTOM BALE
            NegaArcherCommands.MoveCentreFront,
            NegaArcherCommands.FireWeapon,          // CENTRE
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,          // TOP BACK
            NegaArcherCommands.MoveTopFront,
            NegaArcherCommands.FireWeapon,          // TOP FRONT
            NegaArcherCommands.MoveTopBaleFront,
            NegaArcherCommands.FireWeapon,          // TOP BALE
            NegaArcherCommands.MoveCentreFront,
            NegaArcherCommands.FireWeapon,          // CENTRE
            NegaArcherCommands.MoveBottomBaleFront,
            NegaArcherCommands.FireWeapon,          // BOTTOM BALE
            NegaArcherCommands.MoveBottomFront,
            NegaArcherCommands.FireWeapon,          // BOTTOM FRONT
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,          // BOTTOM BACK
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.HideCrossbow,
            
            // Addition
            NegaArcherCommands.MoveBottomBaleBack
        };
    }
}
