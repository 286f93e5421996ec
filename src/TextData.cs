/*
 * Loads text entries grouped by platform from one XML resource when constructed, and looks strings
 * up by ID. A lookup considers only platform groups whose type is in the current platform list,
 * visiting the groups in file order. It returns the first non-empty value found, or an empty
 * string if there is none.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextData : Singleton<TextData>
{
    public class PlatformText
    {
        public string               strPlatformType;
        public List<TextEntry>      pEntries;
    }

    public class TextEntry
    {
        public string strID;
        public string strVal;
    }

    /// <summary>
    /// One entry per Platform element, in file order. This order, not the order of
    /// GetCurrentPlatformTypes, decides which platform wins when several define the same ID.
    /// </summary>
    List<PlatformText>      m_pData;

    public TextData()
    {
        LoadData();
    }

    void LoadData()
    {
        // If the Text/Text resource is missing, pFile is null and reading its text throws.
        TextAsset       pFile               = (TextAsset)Resources.Load("Text/Text", typeof(TextAsset));
        XMLDocWrapper   pDocument           = new XMLDocWrapper(pFile.text);
        m_pData                             = new List<PlatformText>();

        XMLNodeWrapper  pLevelDataNode      = pDocument.SelectSingleNode("TextData");

        List<XMLNodeWrapper> Platforms      = pLevelDataNode.SelectNodes("Platform");

        foreach (XMLNodeWrapper pPlatform in Platforms)
        {
            PlatformText pNewPlatform   = new PlatformText();
            pNewPlatform.strPlatformType = pPlatform.SelectSingleNode("PlatformType").InnerText;
            pNewPlatform.pEntries       = new List<TextEntry>();

            List<XMLNodeWrapper> Name       = pPlatform.SelectNodes("Text");

            foreach (XMLNodeWrapper pEntry in Name)
            {
                TextEntry  pTextEntry    = new TextEntry();
                pTextEntry.strID         = pEntry.SelectSingleNode("ID").InnerText;
                pTextEntry.strVal        = pEntry.SelectSingleNode("Value").InnerText;
                pNewPlatform.pEntries.Add(pTextEntry);
            }

            m_pData.Add(pNewPlatform);
        }
    }

    public string GetText(string strID)
    {
        // Find out what platform this is
        List<string>    strCurrentPlatformTypes    = GetCurrentPlatformTypes();

        // Now that we got the platform, go through all the text
        foreach (PlatformText pPlatformText in m_pData)
        {
            foreach (string strPlatform in strCurrentPlatformTypes)
            {
                if (strPlatform == pPlatformText.strPlatformType)
                {
                    // Found the platform! Go through the entities to try and find the text
                    string strEntry = FindTextInPlatformData(pPlatformText, strID);

                    // An empty value counts as not found, so a later matching platform can still
                    // supply the ID.
                    if (string.IsNullOrEmpty(strEntry) == false)
                    {
                        return strEntry;
                    }
                }
            }
        }

        return string.Empty;
    }

    string FindTextInPlatformData(PlatformText pData, string strID)
    {
        foreach (TextEntry pEntry in pData.pEntries)
        {
            // Returns the first entry with the ID, so a duplicate later in the same platform is
            // never reached.
            if (pEntry.strID == strID)
            {
                return pEntry.strVal;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// The list is fixed, so only Mobile and Android groups are ever searched.
    /// </summary>
    public List<string> GetCurrentPlatformTypes()
    {
        List<string> strTypes = new List<string>();
        strTypes.Add("Mobile");
        strTypes.Add("Android");
        return strTypes;
    }
}
