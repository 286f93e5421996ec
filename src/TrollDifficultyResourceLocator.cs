public class TrollDifficultyResourceLocator {
    /// <summary>
    /// Any type other than TROLL_TYPE_REGULAR falls back to the hard pattern.
    /// </summary>
    public static TrollDifficultyPattern GetDifficulty( TrollController.TrollType eDifficulty ) {
        if ( eDifficulty == TrollController.TrollType.Easy ) {
            return new TrollRegularDifficulty();
        } else {
            return new TrollDifficultyHard();
        }
    }
}
