/// <summary>
/// A storage backend that keeps nothing: FileExists always reports false, SaveString and DeleteFile
/// just fire their callbacks, and Load and SaveXML do nothing.
/// </summary>
internal class DummyTextFileIO : TextFileIO
{
    public override void FileExists(int iSlotNum)
    {
        OnFileExistsCallback(false);
    }

    public override void Load(int iSlotNum)
    {
    }

    public override void SaveString(int iSlotNum, string strData)
    {
        OnSaveCallback();
    }

    public override void SaveXML(int iSlotNum, XMLDocWrapper xmlDoc)
    {
    }

    public override void DeleteFile(int iSlotNum)
    {
        OnDeleteCallback(iSlotNum);
    }
}
