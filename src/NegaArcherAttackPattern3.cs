/// <summary>
/// Defence pattern of 18 commands with no shots. With the defence equipped, it moves to top back,
/// top front and top bale front, then hides it and places pumpkins at positions 1, 2 and 3. It
/// re-equips to move to bottom front and bottom back, hides the defence, and ends at centre back
/// with Rest and a long wait.
/// </summary>
public class NegaArcherAttackPattern3 : NegaArcherAttackPatternBase {
    public NegaArcherAttackPattern3()
    {
        m_pCommandOrder = new NegaArcherCommands[]
        {
            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveTopBack,
            NegaArcherCommands.MoveTopFront,
            NegaArcherCommands.MoveTopBaleFront,
            NegaArcherCommands.DefenceHide,
            NegaArcherCommands.MovePumpkinPos1,
            NegaArcherCommands.PlacePumpkin,
            NegaArcherCommands.MovePumpkinPos2,
            NegaArcherCommands.PlacePumpkin,
            NegaArcherCommands.MovePumpkinPos3,
            NegaArcherCommands.PlacePumpkin,

            NegaArcherCommands.DefenceEquip,
            NegaArcherCommands.MoveBottomFront,
        
            NegaArcherCommands.MoveBottomBack,
        
            NegaArcherCommands.DefenceHide,

            // addition
            NegaArcherCommands.MoveCentreBack,
            NegaArcherCommands.Rest,
            NegaArcherCommands.WaitLong
        };
    }
}
