/*
 * For a level, requests the character prefabs voiced in that level's conversations, found through
 * TutorialData by level number. They load with level lifespan at the LevelConversationCharacter
 * priority, and the scene name is not used.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrefabPreloaderConversation : PrefabPreloaderSubtype
{
    public PrefabPreloaderConversation( PreloaderPrefabsContainer pLoaded, Dictionary<PreloaderThreadPriority, Dictionary<string, ResourceRequest>> pActiveRequests ) : base ( pLoaded, pActiveRequests )
    {
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    public override void LoadPrefabsForLevel( int iLevel, string strScene )
    {
        List<int> pConversationsInLevel = TutorialData.GetInstance().GetConversationsInLevel( iLevel );
        LoadConversationCharacters( pConversationsInLevel );
    }

    //------------------------------------------------
    // 
    //------------------------------------------------
    private void LoadConversationCharacters( List<int> pConversationIDs )
    {
        foreach ( int iConvID in pConversationIDs )
        {
            Conversation pConversation = ConversationData.GetInstance().GetConversationByID( iConvID );
            foreach ( ConversationSentence pSentence in pConversation.pSentences )
            {
				// Skips sentences without a character, and characters already cached or pending
				// under either conversation priority. A character X is keyed X and loaded from
				// Conversation/X.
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
}
