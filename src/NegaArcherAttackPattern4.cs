/// <summary>
/// Bow pattern of 26 commands that fires three volleys of three shots, from top back, centre back
/// and bottom back. Within a volley, shots are spaced by WaitShortMid, and each volley ends with
/// WaitShort before the next move, so the nine shots come in tight groups. After the last volley it
/// hides the bow, waits briefly, rests and waits long.
/// </summary>
public class NegaArcherAttackPattern4 : NegaArcherAttackPatternBase {

    public NegaArcherAttackPattern4()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.EquipBow,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.HideBow,

            // addition
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
