/*
 * Unlocks achievements on Steam through Steamworks and listens for the stored-achievement
 * callback. Partial progress is not sent to Steam; only a progress value of exactly 1 unlocks.
 */
using UnityEngine;

public class SteamAchievementReporter: AchievementReporter
{
    private SteamManager m_pSteam;

    protected Steamworks.Callback<Steamworks.UserAchievementStored_t> m_pUserAchievementStored;

    public SteamAchievementReporter()
    {
        // Needs a GameObject named Persist whose SocialFeatures component is a SteamManager, or
        // this line throws.
        m_pSteam = (SteamManager)GameObject.Find("Persist").GetComponent<SocialFeatures>();
        // Kept in a field so the callback registration stays referenced for as long as the
        // reporter lives.
        m_pUserAchievementStored = Steamworks.Callback<Steamworks.UserAchievementStored_t>.Create(OnAchievementStored);
    }

    public override void OnComplete(string strAchivementID)
    {
        // When Steam is not initialised the call does nothing, and no success or failure handler
        // runs.
        if (m_pSteam.Initialized)
        {
            Steamworks.SteamUserStats.SetAchievement(strAchivementID);
            Steamworks.SteamUserStats.StoreStats();
        }
    }

    public override void OnReportProgress(string strAchivementID, float fPercent)
    {
        // fPercent is a fraction, so only exactly 1 unlocks; 0.5 is ignored.
        if (fPercent == 1)
            OnComplete(strAchivementID);
    }

    /// <summary>
    /// Reports ready at once, with no wait for Steam.
    /// </summary>
    public override bool IsInitComplete()
    { 
        return true;
    }

    private void OnAchievementStored(Steamworks.UserAchievementStored_t pCallback)
    {
        if (Steamworks.AppId_t.ID == pCallback.m_nGameID)
        {
            // A max progress of 0 marks a plain unlock; otherwise the current and max progress go
            // into the message passed to AchievementLog.
            if (pCallback.m_nMaxProgress == 0)
            {
                AchievementLog("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            }
            else
            {
                AchievementLog("Achievement '" + pCallback.m_rgchAchievementName +
                               "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
            }
        }
    }

    private void AchievementLog(string strText)
    {
    }
}
