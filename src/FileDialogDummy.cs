/*
 * Reports failed slot loads and saves only as Unity log lines; load messages number slots from
 * one.
 */
using UnityEngine;

public class FileDialogDummy : FileIODialog {
    public override void ShowLoadFailedMessage(int iSlotNum)
    {
        Debug.Log("Error loading slot " + (iSlotNum + 1));
    }

    public override void ShowSaveFailedMessage(int iSlotNum)
    {
        Debug.Log("Error saving " + iSlotNum);
    }
}
