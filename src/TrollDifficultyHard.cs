/// <summary>
/// Supplies the troll's command sequences for every type except Easy, which the locator maps to the
/// regular pattern instead. Both getters hand back static arrays, so every instance shares the same
/// two sequences.
/// </summary>
public class TrollDifficultyHard : TrollDifficultyPattern {

    /// <summary>
    /// Twenty-two commands. The summons here are peasants and executioners, where the regular
    /// pattern summons dwarves and peasants.
    /// </summary>
    private static readonly TrollCommand[] ORDER = new[] {
        TrollCommand.Idle,
        TrollCommand.AttackKick,
        TrollCommand.WalkRight,
        TrollCommand.AttackHeadbutt,
        TrollCommand.WalkRight,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonPeasants,
        TrollCommand.Idle,
        TrollCommand.SummonExecutioners,
        TrollCommand.Idle,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight,
        TrollCommand.SummonPeasants,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonExecutioners,
        TrollCommand.Idle,
        TrollCommand.AttackDropKick,
        TrollCommand.IdleRightArm,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight
    };
    /// <summary>
    /// Nineteen commands. There is no leading Idle, so it opens straight on the kick, and it adds
    /// wizards and a horn blower to the summons.
    /// </summary>
    private static readonly TrollCommand[] HALF_LIFE_ORDER = new [] {
        TrollCommand.AttackKick,
        TrollCommand.WalkRight,
        TrollCommand.AttackHeadbutt,
        TrollCommand.WalkRight,
        TrollCommand.SummonWizards,
        TrollCommand.Idle,
        TrollCommand.SummonHornBlower,
        TrollCommand.IdleRightArm,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight,
        TrollCommand.SummonExecutioners,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonWizards,
        TrollCommand.Idle,
        TrollCommand.AttackDropKick,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight
    };

    /// <summary>
    /// Returns the array itself, not a copy, so a caller writing into it would change it for all
    /// instances.
    /// </summary>
    public override TrollCommand[] GetRegularPattern() {
        return ORDER;
    }

    public override TrollCommand[] GetHalfHealthPattern() {
        return HALF_LIFE_ORDER;
    }
}
