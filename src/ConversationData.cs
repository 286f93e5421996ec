/*
 * Reads every conversation from the Conversations text resource as XML the first time GetInstance
 * is called, and keeps them in a dictionary keyed by each node's ID element. Each Conversation
 * node becomes one Conversation whose sentences follow its Sentence nodes in document order, each
 * sentence taking its Character and Text. The single instance is held in a static field and never
 * replaced, so every later lookup reads the same parsed data.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lazily loaded conversations read from the Conversations XML resource, keyed by ID.
/// </summary>
public class ConversationData
{
    private Dictionary<int, Conversation> m_pConversations;

    private static ConversationData m_pInstance;

    private ConversationData()
    {
        LoadDataFromFile();
    }

    public static ConversationData GetInstance()
    {
        if (m_pInstance == null)
        {
            m_pInstance = new ConversationData();
        }

        return m_pInstance;
    }

    private void LoadDataFromFile()
    {
        // If the resource is missing, Resources.Load returns null and reading text on the next
        // line throws.
        TextAsset xmlAsset = (TextAsset)Resources.Load("Conversations", typeof(TextAsset));
        XMLDocWrapper pDoc = new XMLDocWrapper(xmlAsset.text);

        m_pConversations = new Dictionary<int, Conversation>();

        XMLNodeWrapper pConversationsNode = pDoc.SelectSingleNode("Conversations");

        foreach (XMLNodeWrapper pConversationNode in pConversationsNode.SelectNodes("Conversation"))
        {
            Conversation pConversation = new Conversation();
            pConversation.pSentences = new List<ConversationSentence>();

            foreach (XMLNodeWrapper pSentenceNode in pConversationNode.SelectNodes("Sentence"))
            {
                ConversationSentence pSentence = new ConversationSentence();
                pSentence.strCharacter = pSentenceNode.SelectSingleNode("Character").InnerText;
                pSentence.strText = pSentenceNode.SelectSingleNode("Text").InnerText;
                pConversation.pSentences.Add(pSentence);
            }

            // A repeated ID keeps the later conversation, because the indexer overwrites the
            // earlier entry.
            m_pConversations[int.Parse(pConversationNode.SelectSingleNode("ID").InnerText)] = pConversation;
        }
    }

    /// <summary>
    /// An unknown ID throws.
    /// </summary>
    public Conversation GetConversationByID(int iID)
    {
        return m_pConversations[iID];
    }
}
