/// <summary>
/// Bow volley pattern of 27 commands. After equipping, it fires eight shots, each followed by
/// WaitShortMid: from centre back, twice from top back, then from centre back, bottom back, top
/// back, centre back and bottom back. It then hides the bow, waits briefly and moves to bottom bale
/// back, with no Rest or long wait at the end, unlike most other patterns.
/// </summary>
public class NegaArcherAttackPattern10 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern10()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.EquipBow,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,

            NegaArcherCommands.HideBow,
        
            // addition
            NegaArcherCommands.WaitShort,
            NegaArcherCommands.MoveBottomBaleBack
        };
    }
}
