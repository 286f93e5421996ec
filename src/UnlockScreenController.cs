/*
 * Runs the unlock screen for the sequence chosen by the static iSequenceToLoadID. Start spawns the
 * sequence's unlockable prefab inside the star container and sends WEAPON_UNLOCKED through
 * GameTracker. After INTRO_ANIM_LENGTH seconds it creates the sequence's conversation, and when
 * that conversation completes it loads the LevelSelect scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;


public class UnlockScreenController : MonoBehaviour
{
    /// <summary>
    /// Static so the screen can be chosen before it loads; Start reads it once.
    /// </summary>
    public static int iSequenceToLoadID;

    /// <summary>
    /// Seconds to wait before the conversation appears.
    /// </summary>
    private const float INTRO_ANIM_LENGTH = 2.75f;

    public UnlockScreenController()
    {
    }

    void Start()
    {
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(iSequenceToLoadID);
        // The coroutine yields before doing anything, so the prefab load and the unlock event
        // below happen first, in this frame.
        StartCoroutine(DelayConversationStart(pSequence.iConversationID));
        LoadUnlock(pSequence.strUnlockablePrefab);

        SendUnlockMessage(pSequence.strUnlockablePrefab);
    }

    private IEnumerator DelayConversationStart(int iConversationID)
    {
        yield return new WaitForSeconds(INTRO_ANIM_LENGTH);
        CreateConversation(iConversationID);
    }

    private void CreateConversation(int iConversationID)
    {
        GameObject pConvoPrefab = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.Conversation);
        GameObject pConvoGameObject = GameObject.Instantiate(pConvoPrefab);
        // Parented without keeping world position, so it lays out under this screen.
        pConvoGameObject.transform.SetParent(transform, false);

        ConversationManager pConversation = pConvoGameObject.GetComponent<ConversationManager>();
        pConversation.TriggerConversation(iConversationID);
        // Leaving for level select depends on this completion handler.
        pConversation.OnComplete += OnConversationComplete;
    }

    private void LoadUnlock(string strUnlockPrefab)
    {
        // Resources path; a missing prefab returns null and Instantiate then throws.
        GameObject pUpgradePrefab = Resources.Load<GameObject>(strUnlockPrefab);
        GameObject pUpgrade = GameObject.Instantiate(pUpgradePrefab);
        Transform pUnlockContainer = transform.FindChild("Background/UpgradeBackground/SpinningStar/UpgradeStar/UnlockContainer");
        pUpgrade.transform.SetParent(pUnlockContainer, false);
    }


    private void OnConversationComplete()
    {
        LoadingScreen.StaticSceneLoad("LevelSelect");
    }

    private void SendUnlockMessage(string strWeapon)
    {
        // The same string that served as a Resources path must also exactly match a WeaponTypes
        // member name, or Enum.Parse throws; a folder path would fail here.
        WeaponTypes eWeapon = (WeaponTypes)WeaponTypes.Parse(typeof(WeaponTypes), strWeapon);
        Singleton<GameTracker>.Instance.SendEvent(GameTrackerEventTypes.WEAPON_UNLOCKED, eWeapon);
    }
}
