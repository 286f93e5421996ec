using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public abstract class LevelSelectNavigation
{
    public abstract void Update(float fDelta);
    public Action<int> CentreOnLevel = (int a) => { };
    
    /// <summary>
    /// Picks the level after the last one played, while that is below the highest reached, and
    /// otherwise the highest reached. A result of 50 becomes 49. Example: last = 3 and max = 10
    /// gives 4.
    /// </summary>
    public static int GetLevelToHighlight()
    {
        int iLevel;
        int iLastLevel = Singleton<LevelData>.Instance.GetPreviousLevelLoadedID();
        SaveData pSave = Singleton<SaveDataManager>.Instance.GetCurrentSave();
        int iMax = pSave.GetHighestLevelReached();

        // pLastLevel will be -1 when no level attempt has been made this run.
        // when going from one challenge attempt to the next,
        // we want to keep the same selected level highlighted
        if (iLastLevel != -1 && iLastLevel < iMax)
        {
            // we highlight +1 so that the player is ready to select the next level
            iLevel = iLastLevel + 1;
        }
        else
        {
            iLevel = iMax;
        }
        
        // clamp on max level and max level progression
        if (iLevel == 50)
        {
            iLevel = 49;
        }

        return iLevel;
    }
}
