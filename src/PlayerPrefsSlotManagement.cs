/*
 * Keeps the chosen save slot number in PlayerPrefs under one key.
 */
using UnityEngine;

class PlayerPrefsSlotManagement : SlotManagement
{
    private const string SLOT_KEY = "CurrentSaveSlot";

    public override int GetCurrentSlotNumber()
    {
        // Returns 0 when the key was never set.
        return PlayerPrefs.GetInt(SLOT_KEY);
    }

    public override void LoadSlotNumber(int iSlotNum)
    {
        PlayerPrefs.SetInt(SLOT_KEY, iSlotNum);
        PlayerPrefs.Save();
    }
}
