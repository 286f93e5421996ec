/// <summary>
/// Bow pattern of 16 commands. After starting the move animation and equipping the bow, it fires
/// once each from top back, centre back and bottom back, with waits between. It then hides the bow,
/// returns to centre back, and ends with Rest and a long wait.
/// </summary>
public class NegaArcherAttackPattern1 : NegaArcherAttackPatternBase {

    public NegaArcherAttackPattern1 ()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.StartMoveAnim,
            NegaArcherCommands.EquipBow,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.HideBow,

            // addition
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
