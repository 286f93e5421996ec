/// <summary>
/// Spear pattern of 19 commands with three shots, all from centre back and each followed by
/// WaitMid. Between shots the archer visits top bale back and then bottom bale back, pausing there
/// before returning to centre. It then hides the spear, moves to top back, rests and waits long.
/// </summary>
public class NegaArcherAttackPattern2 : NegaArcherAttackPatternBase {

    public NegaArcherAttackPattern2 ()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.EquipSpear,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveTopBaleBack,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveBottomBaleBack,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.HideSpear,
            NegaArcherCommands.MoveTopBack,

            // addition
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
