/// <summary>
/// Crossbow sweep of 19 commands. After starting the move animation and equipping, it fires six
/// shots with no waits between them, moving upward from bottom back to top front. A short wait and
/// hiding the crossbow follow, then a move to top back, Rest and a long wait.
/// </summary>
public class NegaArcherAttackPattern7 : NegaArcherAttackPatternBase {

    public NegaArcherAttackPattern7()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.StartMoveAnim,
            NegaArcherCommands.EquipCrossbow,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,          // BOTTOM BACK
            NegaArcherCommands.MoveBottomFront,
            NegaArcherCommands.FireWeapon,          //BOTTOM FRONT
            NegaArcherCommands.MoveBottomBaleFront,
            NegaArcherCommands.FireWeapon,          // BOTTOM BALE
            NegaArcherCommands.MoveCentreFront,
            NegaArcherCommands.FireWeapon,          // CENTRE
            NegaArcherCommands.MoveTopBaleFront,
            NegaArcherCommands.FireWeapon,          // TOP BALE
            NegaArcherCommands.MoveTopFront,
            NegaArcherCommands.FireWeapon,          // TOP FRONT
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.HideCrossbow,
        
            // Addition
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
