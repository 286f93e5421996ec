/// <summary>
/// Abstract store that reads and records the selected save slot number.
/// </summary>
abstract class SlotManagement
{
    public abstract int GetCurrentSlotNumber();
    public abstract void LoadSlotNumber(int iSlotNum);
}
