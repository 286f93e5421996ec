/*
 * A singleton that loads the "UnlockSequences" text resource as XML once, in its constructor, and
 * keeps a record of ID, trigger level, conversation ID and unlockable prefab name for each
 * sequence. Both lookups scan the list in file order and return the first match, or null if none
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockSequenceData : Singleton<UnlockSequenceData>
{
    // storage of data.
    private List<UnlockSequence> m_pData;

    public UnlockSequenceData()
    {
        LoadDataFromFile();
    }

    private void LoadDataFromFile()
    {
        // Resources.Load returns null when the asset is missing, so reading .text would then
        // throw.
        TextAsset pDataText = (TextAsset)Resources.Load("UnlockSequences", typeof(TextAsset));
        XMLDocWrapper pDocument = new XMLDocWrapper(pDataText.text);

        m_pData = new List<UnlockSequence>();


        XMLNodeWrapper pSequences = pDocument.SelectSingleNode("UnlockSequences");
        List<XMLNodeWrapper> pListSequences = pSequences.SelectNodes("UnlockSequence");

        foreach (XMLNodeWrapper pNode in pListSequences)
        {
            UnlockSequence pSequence = new UnlockSequence();
            // Each UnlockSequence element needs ID, LevelToTrigger, ConversationID and Unlockable
            // children. int.Parse throws on non-numeric text in the first three.
            pSequence.iID = int.Parse(pNode.SelectSingleNode("ID").InnerText);
            pSequence.iLevelToTrigger = int.Parse(pNode.SelectSingleNode("LevelToTrigger").InnerText);
            pSequence.iConversationID = int.Parse(pNode.SelectSingleNode("ConversationID").InnerText);
            pSequence.strUnlockablePrefab = pNode.SelectSingleNode("Unlockable").InnerText;
            m_pData.Add(pSequence);
        }
    }

    public UnlockSequence GetSequence(int iSequenceID)
    {
        foreach (UnlockSequence pSeq in m_pData)
        {
            if (pSeq.iID == iSequenceID)
            {
                return pSeq;
            }
        }

        return null;
    }

    /// <summary>
    /// If two sequences share LevelToTrigger 5, the one earlier in the file is returned.
    /// </summary>
    public UnlockSequence GetSequenceForLevel(int iLevelID)
    {
        foreach (UnlockSequence pSeq in m_pData)
        {
            if (pSeq.iLevelToTrigger == iLevelID)
            {
                return pSeq;
            }
        }

        return null;
    }

    /// <summary>
    /// Lookups return the stored instances, so changing a field changes what later lookups see.
    /// </summary>
    public class UnlockSequence
    {
        public int iID;
        public int iLevelToTrigger;
        public int iConversationID;
        public string strUnlockablePrefab;
    }
}
