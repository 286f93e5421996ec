/*
 * Resource names of sound clips, loaded through Resources by SceneAudio's PlayAudio methods. Each
 * array lists variants, and PlayAudio picks one of them at random per call.
 */
using UnityEngine;

public class SoundEffectPaths
{
    /// <summary>
    /// These fields are static but not readonly or const, so any code can reassign them at run
    /// time.
    /// </summary>
    public static string CLICK = "Click";
    public static string MUMBLE = "BlacksmithSpeak";
    public static string BUY = "CoinBuy";
    public static string PLAY_LEVEL = "PlayLevel";
    public static string EXPLOSION = "Explosion";
    public static string FLAME = "Flame";
    public static string LOGO_ANIM_IN = "LogoAnimIn";
    public static string COIN_PICKUP = "CoinPickup";
    public static string COMBO_UP = "ComboUp";
    public static string LEVEL_FAIL = "LevelFail";
    public static string LEVEL_WIN = "LevelWin";

	/// <summary>
	/// An array's length fixes the range PlayAudio picks from: ARROWS gives index 0 or 1.
	/// </summary>
	public static string[] ARROWS = new string[2]
	{
		"Arrow1",
		"Arrow2"
	};

	public static string[] CLANG = new string[4]
	{
		"Clang1",
		"Clang2",
		"Clang3",
		"Clang4"
	};

    /// <summary>
    /// Shares the "ComboUp" clip with COMBO_UP.
    /// </summary>
    public static string PLAYER_HIT = "ComboUp";

    public static string[] TROLL = new string[3]
    {
        "Troll",
        "Troll2",
        "Troll3"
    };

	public static string BIG_WALL_HIT = "BigWallHit";
	public static string SWORD_CLASH = "SwordClash";

	public static string[] SWORD_CLASH_LIGHT = new string[2]
	{
		"SwordClashLight",
		"SwordClashLight2"
	};

	public static string[] HOG = new string[3]
	{
		"Hog",
		"Hog2",
		"Hog3"
	};

    public static string TREBUCHET_FIRE = "TrebuchetSwoosh";
    public static string WIZARD_FIREBALL = "WizardFireball";

	public static string[] FIRE_ARROWS = new string[2]{"FlameArrow", "FlameArrow2"};
	public static string[] SPEAR = new string[2]{"SpearThrow", "SpearThrow2"};
    /// <summary>
    /// Uses the same clip name as the first SPEAR variant.
    /// </summary>
    public static string BOMB_THROW = "SpearThrow";
    public static string KING_BOMB_THROW = "KingBottomGun";

    public static string METAL_CUP = "MonkMetalCup";
    public static string KING_COGS = "KingCogs";
    public static string TRUMPET = "Trumpet";
    public static string SLINGSHOT = "Slingshot";
}
