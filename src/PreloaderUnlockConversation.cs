/*
 * For a level, requests the character prefabs of that level's unlock-sequence conversation, with
 * level lifespan at the LevelConversationCharacter priority. It applies the same filters and
 * Conversation/ path prefix as the level conversation preloader.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreloaderUnlockConversation : PrefabPreloaderSubtype
{
    public PreloaderUnlockConversation( PreloaderPrefabsContainer pLoaded, Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests ) : base ( pLoaded, pActiveRequests )
    {
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void LoadPrefabsForLevel( int iLevel, string strScene )
    {
        // Only the level number is used; the scene argument is ignored.
        UnlockSequenceData.UnlockSequence pSeqForLevel =  Singleton<UnlockSequenceData>.Instance.GetSequenceForLevel( iLevel );
        LoadConversationCharacters( pSeqForLevel.iConversationID );
    }
    
    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadConversationCharacters( int iConvID )
    {
        Conversation pConversation = ConversationData.GetInstance().GetConversationByID( iConvID );
        foreach ( ConversationSentence pSentence in pConversation.pSentences )
        {
            // Skips sentences without a character, and characters already cached or pending under
            // either conversation priority, so characters already requested for the level's own
            // conversations are not loaded again.
            if ( !string.IsNullOrEmpty( pSentence.strCharacter ) && 
                !m_pLoaded.ContainsPrefab( pSentence.strCharacter ) && 
                 !m_pActiveRequests[ PreloaderThreadPriority.PreloadLevelConversationCharacters ].ContainsKey( pSentence.strCharacter ) && 
                 !m_pActiveRequests[ PreloaderThreadPriority.LevelConversationCharacter ].ContainsKey( pSentence.strCharacter ) )
            {
                LoadPrefab( pSentence.strCharacter, "Conversation/" + pSentence.strCharacter, PreloaderThreadPriority.LevelConversationCharacter, PreloaderPrefabsContainer.PrefabLifespan.Level );
            }
        }
    }
}
