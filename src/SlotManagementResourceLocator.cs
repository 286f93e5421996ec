/// <summary>
/// Always hands out a new PlayerPrefs-backed slot store.
/// </summary>
class SlotManagementResourceLocator
{
    public static SlotManagement GetSlotManagement(TextFileIO pFileIO)
    {
        return new PlayerPrefsSlotManagement();
    }
}
