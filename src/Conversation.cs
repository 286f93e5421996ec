using System.Collections.Generic;

/// <summary>
/// One conversation read from the Conversations resource: its sentences in the order they are
/// spoken.
/// </summary>
public class Conversation
{
    public List<ConversationSentence> pSentences;
}
