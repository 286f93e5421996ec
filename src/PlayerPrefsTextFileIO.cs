/*
 * Keeps each slot's data as a string in Unity PlayerPrefs under the key SaveData plus the slot
 * number, for example SaveData2.
 */
using UnityEngine;
public class PlayerPrefsTextFileIO : TextFileIO
{
    private string GetFilePath(int iSlotNum) {
        return "SaveData" + iSlotNum;
    }

    public override void FileExists(int iSlotNum)
    {
        // A slot counts as present only if its stored string is non-empty, so a saved empty string
        // reads as missing.
        OnFileExistsCallback(PlayerPrefs.GetString(GetFilePath(iSlotNum), string.Empty) != string.Empty);
    }

    public override void Load(int iSlotNum)
    {
        OnLoadCallback(PlayerPrefs.GetString(GetFilePath(iSlotNum), string.Empty));
    }

    public override void SaveString(int iSlotNum, string strData)
    {
        PlayerPrefs.SetString(GetFilePath(iSlotNum), strData);
        OnSaveCallback();
    }

    public override void SaveXML(int iSlotNum, XMLDocWrapper xmlDoc)
    {
        SaveString(iSlotNum, xmlDoc.OuterXml);
    }

    public override void DeleteFile(int iSlotNum)
    {
        // Deleting writes an empty string instead of removing the key, and FileExists then treats
        // the slot as absent.
        PlayerPrefs.SetString(GetFilePath(iSlotNum), string.Empty);
        OnDeleteCallback(iSlotNum);
    }
}
