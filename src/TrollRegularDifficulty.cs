/// <summary>
/// Supplies the troll's command sequences for the Easy type, the one case the locator does not send
/// to the hard pattern. Both getters return shared static arrays.
/// </summary>
public class TrollRegularDifficulty : TrollDifficultyPattern {
    /// <summary>
    /// Twenty-two commands that summon only dwarves and peasants, with a drop kick near the end.
    /// </summary>
    private static readonly TrollCommand[] ORDER = new[] {
        TrollCommand.Idle,
        TrollCommand.AttackKick,
        TrollCommand.WalkRight,
        TrollCommand.AttackHeadbutt,
        TrollCommand.WalkRight,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonDwarves,
        TrollCommand.Idle,
        TrollCommand.SummonPeasants,
        TrollCommand.Idle,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight,
        TrollCommand.SummonDwarves,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonPeasants,
        TrollCommand.Idle,
        TrollCommand.AttackDropKick,
        TrollCommand.IdleRightArm,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight
    };
    /// <summary>
    /// Nineteen commands without the leading Idle. Executioners replace some of the peasant
    /// summons.
    /// </summary>
    private static readonly TrollCommand[] HALF_LIFE_ORDER = new [] {
        TrollCommand.AttackKick,
        TrollCommand.WalkRight,
        TrollCommand.AttackHeadbutt,
        TrollCommand.WalkRight,
        TrollCommand.SummonDwarves,
        TrollCommand.Idle,
        TrollCommand.SummonExecutioners,
        TrollCommand.IdleRightArm,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight,
        TrollCommand.SummonPeasants,
        TrollCommand.IdleRightArm,
        TrollCommand.SummonExecutioners,
        TrollCommand.Idle,
        TrollCommand.AttackDropKick,
        TrollCommand.WalkCastleBottom,
        TrollCommand.AttackClub,
        TrollCommand.WalkRight
    };

    /// <summary>
    /// Returns the shared array, not a copy, so writing into it would alter the pattern for every
    /// caller.
    /// </summary>
    public override TrollCommand[] GetRegularPattern() {
        return ORDER;
    }

    public override TrollCommand[] GetHalfHealthPattern() {
        return HALF_LIFE_ORDER;
    }
}
