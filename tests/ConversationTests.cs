using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The conversations, the unlock sequences and the unlock screen that joins them.
/// </summary>
public class ConversationTests : GameTest
{
    private readonly PreloaderPrefabsContainer m_pLoaded = new PreloaderPrefabsContainer();
    private readonly List<string> m_pRequestedPaths = new List<string>();

    /// <summary>
    /// The unlock conversation preloader as PrefabPreloader builds it, recording the paths it asks for.
    /// </summary>
    private PreloaderUnlockConversation MakeUnlockPreloader()
    {
        Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests = new Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>>();
        foreach (PreloaderThreadPriority ePriority in Enum.GetValues(typeof(PreloaderThreadPriority)))
        {
            pActiveRequests[ePriority] = new Dictionary<string, ResourceRequest>();
        }

        PreloaderUnlockConversation pPreloader = new PreloaderUnlockConversation(m_pLoaded, pActiveRequests);
        pPreloader.LoadPrefab = (strType, strPath, ePriority, eLifespan) => m_pRequestedPaths.Add(strPath);
        return pPreloader;
    }

    [Fact]
    public void EachUnlockableWeaponHasASequenceWhoseConversationCharactersLoad()
    {
        PreloaderUnlockConversation pPreloader = MakeUnlockPreloader();
        List<string> pUnlockables = new List<string>();

        for (int i = 0; i < 4; i++)
        {
            UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(i);
            Enum.Parse(typeof(WeaponTypes), pSequence.strUnlockablePrefab);
            pUnlockables.Add(pSequence.strUnlockablePrefab);

            m_pRequestedPaths.Clear();
            pPreloader.LoadPrefabsForLevel(pSequence.iLevelToTrigger, string.Empty);
            Assert.NotEmpty(m_pRequestedPaths);
            Assert.All(m_pRequestedPaths, strPath => Assert.StartsWith("Conversation/", strPath));
        }

        Assert.Equal(new[] { "ArrowAltFire", "CrossBow", "SlingShot", "Spear" }, pUnlockables.OrderBy(s => s));
    }

    [Fact]
    public void UnlockConversationSkipsCharactersAlreadyLoaded()
    {
        PreloaderUnlockConversation pPreloader = MakeUnlockPreloader();
        UnlockSequenceData.UnlockSequence pSequence = Singleton<UnlockSequenceData>.Instance.GetSequence(0);
        foreach (ConversationSentence pSentence in ConversationData.GetInstance().GetConversationByID(pSequence.iConversationID).pSentences)
        {
            m_pLoaded.AddPrefab(PreloaderPrefabsContainer.PrefabLifespan.Level, pSentence.strCharacter, new GameObject(pSentence.strCharacter));
        }

        pPreloader.LoadPrefabsForLevel(pSequence.iLevelToTrigger, string.Empty);

        Assert.Empty(m_pRequestedPaths);
    }
}
