/*
 * Stores each save slot as a text file named after the slot number in Unity's persistent data
 * folder, reading and writing through streams. Each finished operation is reported through the
 * inherited callbacks. XML is written as its outer XML text through SaveString.
 */
using System.IO;
using UnityEngine;

public class PersistenDataTextFileIO : TextFileIO
{
    public string GetFilePath(int iSlotNum)
    {
       return Application.persistentDataPath + "/" + iSlotNum + ".xml";
    }

    public override void FileExists(int iSlotNum)
    {
        OnFileExistsCallback(File.Exists(GetFilePath(iSlotNum)));
    }

    public override void Load(int iSlotNum)
    {
        StreamReader pReader = null;
        try
        {
            pReader = new StreamReader(GetFilePath(iSlotNum));
        }
        catch (FileNotFoundException)
        {
            // A slot with no file loads as an empty string instead of raising an error.
            OnLoadCallback(string.Empty);
            return;
        }

        string strFileData = pReader.ReadToEnd();
        pReader.Close();

        OnLoadCallback(strFileData);
    }

    public override void SaveString(int iSlotNum, string strData)
    {
        // CreateText replaces any earlier contents of the slot's file.
        StreamWriter pWriter = File.CreateText(GetFilePath(iSlotNum));
        pWriter.Write(strData);
        pWriter.Close();
        OnSaveCallback();
    }

    public override void SaveXML(int iSlotNum, XMLDocWrapper xmlDoc)
    {
        SaveString(iSlotNum, xmlDoc.OuterXml);
    }

    public override void DeleteFile(int iSlotNum)
    {
        // File.Delete does not throw for an absent file, so the delete callback still fires.
        File.Delete(GetFilePath(iSlotNum));
        OnDeleteCallback(iSlotNum);
    }
}
