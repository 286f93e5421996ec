/// <summary>
/// Short spear pattern of 13 commands. It equips, takes a WaitMid, then fires once each at bottom
/// back, centre back and top back, each followed by WaitShortMid. It ends by hiding the spear and
/// moving to top bale back, with no Rest.
/// </summary>
public class NegaArcherAttackPattern9 : NegaArcherAttackPatternBase {

    public NegaArcherAttackPattern9()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.EquipSpear,
            NegaArcherCommands.WaitMid,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.FireWeapon,
            NegaArcherCommands.WaitShortMid,
            NegaArcherCommands.HideSpear,
            NegaArcherCommands.MoveTopBaleBack
        };
    }
}
