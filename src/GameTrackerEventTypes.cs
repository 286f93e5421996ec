/*
 * Event names for GameTracker. Listeners are matched on these string values, not on the constant
 * names, so changing a value changes which listeners receive that event. The value of
 * MOVED_TO_LEVEL_SELECT differs from its constant name.
 */
using UnityEngine;

public class GameTrackerEventTypes
{
    /// <summary>
    /// Special key: GameTracker.SendEvent also delivers every event to listeners registered under
    /// this name.
    /// </summary>
    public const string ALL = "All";

    public const string LEVEL_LOADED = "LevelLoaded";
    public const string LEVEL_STARTED = "LevelStarted";
    public const string LEVEL_COMPLETE = "LevelComplete";
    public const string LEVEL_FAIL = "LevelFail";
    public const string LEVEL_RESTART = "LevelRestart";
    public const string LEVEL_QUIT = "LevelQuit";

    public const string PLAY_LEVEL_CLICKED = "PlayLevelClick";
    public const string LEVEL_SELECT_SCROLL_CLOSED = "LevelSelectScrollClosed";
    public const string SHOP_BUTTON_CLICKED = "ShopButtonClick";

    public const string DELAY_COMLPETE = "DelayComplete";
    public const string LOADING_LEVEL = "LoadingLevel";
    public const string CAMERA_ACTION_COMPLETE = "CameraActionComplete";
    public const string SWIPE_COMPLETE = "SwipeComplete";
    public const string PLAYER_MOVING = "PlayerMoving";
    public const string ENEMY_DAMAGED = "EnemyDamaged";
    public const string ACHIEVEMENT_ENEMY_DAMAGE_UPDATED = "AchievementEnemyDamageUpdated";
    public const string ENEMY_DEAD = "EnemyDead";
    public const string ACHIEVEMENT_ENEMY_DEAD_UPDATED = "AchievementEnemyDeadUpdated";

    public const string SPAWNED_COIN = "SpawnedCoin";
    public const string COIN_PICKUP = "CoinPickup";
    
    public const string CONVERSATION_COMPLETE = "ConversationComplete";
    
    public const string PURCHASED_UPGRADE = "PurchasedUpgrade";

    public const string STAR_CONDITIONS_UPDATED = "StarConditionsUpdated";

    public const string DWARF_KNOCKED_OFF_HOG = "DwarfKnockedOffHog";

    public const string WEAPON_UNLOCKED = "WeaponUnlocked";
    public const string WEAPON_FIRED = "WeaponFired";

    /// <summary>
    /// The value is "MoveToLevelSelect"; listeners registered with a literal string must use that
    /// value.
    /// </summary>
    public const string MOVED_TO_LEVEL_SELECT = "MoveToLevelSelect";
}
