/*
 * Stores each save slot as a text file named after the slot number in Unity's persistent data
 * folder. It uses whole-file System.IO calls and reports each finished step through the inherited
 * callbacks; XML is saved as its outer XML text through SaveString.
 */
using System.IO;
using UnityEngine;

public class PersisentDataTextFileIONetFX : TextFileIO
{
    public override void FileExists(int iSlotNum)
    {
        OnFileExistsCallback(File.Exists(GetFilePath(iSlotNum)));
    }

    public override void Load(int iSlotNum)
    {
        OnLoadCallback(File.ReadAllText(GetFilePath(iSlotNum)));
    }

    public override void SaveString(int iSlotNum, string strData)
    {  
        File.WriteAllText(GetFilePath(iSlotNum), strData);
        OnSaveCallback();
    }

    public override void SaveXML(int iSlotNum, XMLDocWrapper xmlDoc)
    {
        SaveString(iSlotNum, xmlDoc.OuterXml);
    }

    public override void DeleteFile(int iSlotNum)
    {
        File.Delete(GetFilePath(iSlotNum));
        OnDeleteCallback(iSlotNum);
    }

    public string GetFilePath(int iSlotNum)
    {
        // For example, slot 3 maps to the persistent data path followed by /3.xml.
        return Application.persistentDataPath + "/" + iSlotNum + ".xml";
    }
}
