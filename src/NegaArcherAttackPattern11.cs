/// <summary>
/// Pumpkin-placing pattern of 31 commands. The defence is equipped for each move and hidden before
/// placing, and one pumpkin goes to each of positions 4, 5, 1, 2, 3, 6 and 7. Positions 1 to 3
/// follow a move to top front and positions 6 and 7 a move to bottom front, placed back to back
/// without re-equipping. It finishes at bottom back, hides the defence, moves to bottom bale back,
/// then rests and waits long. It matches NegaArcherAttackPattern6 except for that extra bale move.
/// </summary>
public class NegaArcherAttackPattern11 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern11()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveTopBack,
            
            NegaArcherCommands.MovePumpkinPos4,
            NegaArcherCommands.DefenceHide,
            NegaArcherCommands.PlacePumpkin,
            
            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MovePumpkinPos5,
            NegaArcherCommands.DefenceHide,
            NegaArcherCommands.PlacePumpkin,

            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveTopFront,
            NegaArcherCommands.MovePumpkinPos1,
            NegaArcherCommands.DefenceHide,
            NegaArcherCommands.PlacePumpkin,
            NegaArcherCommands.MovePumpkinPos2,
            NegaArcherCommands.PlacePumpkin,
            NegaArcherCommands.MovePumpkinPos3,
            NegaArcherCommands.PlacePumpkin,

            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveBottomFront,
            NegaArcherCommands.MovePumpkinPos6,
            NegaArcherCommands.DefenceHide,
            NegaArcherCommands.PlacePumpkin,
            NegaArcherCommands.MovePumpkinPos7,
            NegaArcherCommands.PlacePumpkin,

            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveBottomBack,
            NegaArcherCommands.DefenceHide,

            // addition
            NegaArcherCommands.MoveBottomBaleBack,
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
