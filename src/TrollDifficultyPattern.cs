/// <summary>
/// Supplies the troll's command sequences for full and half health.
/// </summary>
public abstract class TrollDifficultyPattern {
    public abstract TrollCommand[] GetRegularPattern();
    public abstract TrollCommand[] GetHalfHealthPattern();

}
