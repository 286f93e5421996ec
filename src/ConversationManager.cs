using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Component on the conversation prefab. Shows a conversation's sentences one at a time, moving on
/// each time the conversation button is pressed, with the wait-to-continue prompt shown meanwhile.
/// </summary>
public class ConversationManager : MonoBehaviour
{
    /// <summary>
    /// Starts as an empty delegate, so it can be called without a null check.
    /// </summary>
    public System.Action OnComplete = delegate () { };

    private Conversation m_pConversation;
    private int m_iCurrentSentence;

    private GameObject m_pCharacter;

    public void TriggerConversation(int iConversationID)
    {
        m_pConversation = ConversationData.GetInstance().GetConversationByID(iConversationID);
        m_iCurrentSentence = 0;

        GameObject pWaitToContinue = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.WaitToContinue));
        pWaitToContinue.transform.SetParent(transform, false);

        ShowSentence(m_pConversation.pSentences[m_iCurrentSentence]);
    }

    void Update()
    {
        if (m_pConversation != null && InputMapper.ConversationProgressDown())
        {
            m_iCurrentSentence++;

            if (m_iCurrentSentence < m_pConversation.pSentences.Count)
            {
                ShowSentence(m_pConversation.pSentences[m_iCurrentSentence]);
            }
            else
            {
                EndConversation();
            }
        }
    }

    private void ShowSentence(ConversationSentence pSentence)
    {
        if (m_pCharacter != null)
        {
            Destroy(m_pCharacter);
        }

        // The character prefab is cached by the preloaders under the character's name.
        if (!string.IsNullOrEmpty(pSentence.strCharacter))
        {
            m_pCharacter = GameObject.Instantiate(Singleton<PrefabPreloader>.Instance.GetPrefab(pSentence.strCharacter));
            m_pCharacter.transform.SetParent(transform, false);
        }

        transform.FindChild("Text").GetComponent<Text>().text = pSentence.strText;
    }

    private void EndConversation()
    {
        OnComplete();
        Singleton<GameTracker>.Instance.SendEvent(GameTrackerEventTypes.CONVERSATION_COMPLETE, null);

        Destroy(gameObject);
    }
}
