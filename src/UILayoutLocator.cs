/*
 * Maps a layout-type string to a new layout. Only "Regular" and "TimeTrial" are recognised, any
 * other string gives null, and none gives the boss layout.
 */
using UnityEngine;

public class UILayoutLocator {

    public UILayoutLocator() { }

    public UIGameType GetUILayout(string strLayoutType)
    {
        switch (strLayoutType)
        {
            case "Regular":
                return new UIGameTypeRegular();
            case "TimeTrial":
                return new UIGameTypeTimeChallenge();
            default:
                return null;
        }
    }
}
