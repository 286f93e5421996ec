public class TrollDifficultyResourceLocator {
    /// <summary>
    /// Any type other than Easy, the regular troll, falls back to the hard pattern.
    /// </summary>
    public static TrollDifficultyPattern GetDifficulty( TrollController.TrollType eDifficulty ) {
        if ( eDifficulty == TrollController.TrollType.Easy ) {
            return new TrollRegularDifficulty();
        } else {
            return new TrollDifficultyHard();
        }
    }
}
