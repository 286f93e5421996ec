/// <summary>
/// Spear pattern of 20 commands. After equipping and a WaitMid, it fires five shots, each followed
/// by WaitShortMid, alternating between centre back and top back. The second centre-back visit
/// fires twice in a row. It then hides the spear, returns to centre back, rests and waits long.
/// </summary>
public class NegaArcherAttackPattern5 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern5()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.EquipSpear,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.HideSpear,
        
            // extra
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.Rest,
            NegaArcherCommands.WaitLong
        };
    }
}
