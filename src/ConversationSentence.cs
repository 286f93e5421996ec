/// <summary>
/// One line of a conversation. The speaker's prefab is "Conversation/" plus strCharacter; an empty
/// speaker shows the text alone.
/// </summary>
public class ConversationSentence
{
    public string strCharacter;
    public string strText;
}
