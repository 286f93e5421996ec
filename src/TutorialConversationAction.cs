using UnityEngine;

/// <summary>
/// Tutorial action that starts a conversation; the conversation sends ConversationComplete when it
/// ends.
/// </summary>
public class TutorialConversationAction : TutorialAction
{
    private int iConversationID;

    public TutorialConversationAction(int iConversationID)
    {
        this.iConversationID = iConversationID;
    }

    public override void DoAction(object pParams)
    {
        GameObject pConvoPrefab = Singleton<PrefabPreloader>.Instance.GetPrefab(Prefabs.Conversation);
        GameObject pConvoGameObject = GameObject.Instantiate(pConvoPrefab);

        pConvoGameObject.GetComponent<ConversationManager>().TriggerConversation(iConversationID);
    }

    public int GetConversationID()
    {
        return iConversationID;
    }
}
