/// <summary>
/// Nineteen string constants whose names parallel the nineteen Achievement members, but in a
/// different order. The first constant here is for buying all upgrades, while Achievement starts at
/// CompleteLevel1, so pairing the two lists by index would match the wrong entries and any lookup
/// has to go by name. Each value is an upper-case ACHIEVEMENT_ID_ string. These are const rather
/// than static readonly, so the compiler copies each value into every place that reads it; a caller
/// in another assembly keeps the old value until it is rebuilt.
/// </summary>
public static class GPGSConstants {
    public const string achievement_buy_all_upgrades                    = "ACHIEVEMENT_ID_BUY_ALL_UPGRADES";
    public const string achievement_collect_50_stars                    = "ACHIEVEMENT_ID_COLLECT_50_STARS";
    public const string achievement_complete_level_50                   = "ACHIEVEMENT_ID_COMPLETE_LEVEL_50";
    public const string achievement_collect_100_stars                   = "ACHIEVEMENT_ID_COLLECT_100_STARS";
    public const string achievement_fully_upgrade_the_crossbow          = "ACHIEVEMENT_ID_FULLY_UPGRADE_THE_CROSSBOW";
    public const string achievement_complete_level_40                   = "ACHIEVEMENT_ID_COMPLETE_LEVEL_40";
    public const string achievement_hit_every_enemy_type_with_a_spear   = "ACHIEVEMENT_ID_HIT_EVERY_ENEMY_TYPE_WITH_A_SPEAR";
    public const string achievement_knock_a_dwarf_off_a_hog             = "ACHIEVEMENT_ID_KNOCK_A_DWARF_OFF_A_HOG";
    public const string achievement_fully_upgrade_bow                   = "ACHIEVEMENT_ID_FULLY_UPGRADE_BOW";
    public const string achievement_complete_level_30                   = "ACHIEVEMENT_ID_COMPLETE_LEVEL_30";
    public const string achievement_fully_upgrade_the_spear             = "ACHIEVEMENT_ID_FULLY_UPGRADE_THE_SPEAR";
    public const string achievement_unlock_the_spear                    = "ACHIEVEMENT_ID_UNLOCK_THE_SPEAR";
    public const string achievement_complete_level_20                   = "ACHIEVEMENT_ID_COMPLETE_LEVEL_20";
    public const string achievement_complete_your_first_night_level     = "ACHIEVEMENT_ID_COMPLETE_YOUR_FIRST_NIGHT_LEVEL";
    public const string achievement_complete_level_1                    = "ACHIEVEMENT_ID_COMPLETE_LEVEL_1";
    public const string achievement_complete_level_10                   = "ACHIEVEMENT_ID_COMPLETE_LEVEL_10";
    public const string achievement_collect_3_stars_in_a_timed_level    = "ACHIEVEMENT_ID_COLLECT_3_STARS_IN_A_TIMED_LEVEL";
    public const string achievement_collect_150_stars                   = "ACHIEVEMENT_ID_COLLECT_150_STARS";
    public const string achievement_defeat_50_dwarves                   = "ACHIEVEMENT_ID_DEFEAT_50_DWARVES";
}
