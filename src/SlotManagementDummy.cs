/// <summary>
/// Slot store that always reports slot 0 and ignores new selections.
/// </summary>
class SlotManagementDummy : SlotManagement
{
    public override int GetCurrentSlotNumber()
    {
        return 0;
    }

    public override void LoadSlotNumber(int iSlotNum)
    {
    }
}
