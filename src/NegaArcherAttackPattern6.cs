/// <summary>
/// Pumpkin-placing pattern of 30 commands. Each move is made with the defence equipped, and the
/// defence is hidden before each placement. One pumpkin each goes to positions 4 and 5 from top
/// back, then positions 1, 2 and 3 after moving to top front, then 6 and 7 after moving to bottom
/// front; later placements in a group need no re-equip. It ends at bottom back with the defence
/// hidden, then rests and waits long, without the bottom bale back move that
/// NegaArcherAttackPattern11 adds.
/// </summary>
public class NegaArcherAttackPattern6 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern6()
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

            // extra
            NegaArcherCommands.Rest, 
            NegaArcherCommands.WaitLong
        };
    }
}
