// Stands in for the Steamworks.NET API, plain: the Steam API is never initialised, so no call
// result or callback is ever delivered. Only the members src/Steam*.cs use.
using System;

namespace Steamworks
{
    /// <summary>
    /// Nothing here reaches Steam: Init always returns false, unlike Steamworks.NET, which returns
    /// true when it connects to a running Steam client, so no call ever produces a result or a
    /// callback.
    /// </summary>
    public static class SteamAPI
    {
        public static bool Init()
        {
            return false;
        }

        public static void RunCallbacks()
        {
        }

        public static void Shutdown()
        {
        }
    }

    public struct AppId_t
    {
        public static ulong ID;
    }

    public struct CSteamID
    {
        public ulong m_SteamID;

        public static bool operator ==(CSteamID pLeft, CSteamID pRight)
        {
            return pLeft.m_SteamID == pRight.m_SteamID;
        }

        public static bool operator !=(CSteamID pLeft, CSteamID pRight)
        {
            return !(pLeft == pRight);
        }

        public override bool Equals(object pOther)
        {
            return pOther is CSteamID && this == (CSteamID)pOther;
        }

        public override int GetHashCode()
        {
            return m_SteamID.GetHashCode();
        }
    }

    public struct SteamAPICall_t
    {
    }

    public struct SteamLeaderboard_t
    {
    }

    public struct SteamLeaderboardEntries_t
    {
    }

    public enum ELeaderboardDataRequest
    {
        k_ELeaderboardDataRequestGlobal,
        k_ELeaderboardDataRequestGlobalAroundUser,
        k_ELeaderboardDataRequestFriends
    }

    public enum ELeaderboardUploadScoreMethod
    {
        k_ELeaderboardUploadScoreMethodKeepBest
    }

    public struct LeaderboardEntry_t
    {
        public CSteamID m_steamIDUser;
        public int m_nGlobalRank;
        public int m_nScore;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public struct LeaderboardFindResult_t
    {
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public byte m_bLeaderboardFound;
    }

    public struct LeaderboardScoresDownloaded_t
    {
        public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
        public int m_cEntryCount;
    }

    public struct LeaderboardScoreUploaded_t
    {
    }

    public static class SteamUser
    {
        /// <summary>
        /// Gives a zero ID, not the ID of the signed-in user.
        /// </summary>
        public static CSteamID GetSteamID()
        {
            return new CSteamID();
        }
    }

    public static class SteamFriends
    {
        public static string GetFriendPersonaName(CSteamID pSteamIDFriend)
        {
            return string.Empty;
        }
    }

    public static class SteamUserStats
    {
        public static bool SetAchievement(string strName)
        {
            return false;
        }

        public static bool StoreStats()
        {
            return false;
        }

        public static SteamAPICall_t FindLeaderboard(string strLeaderboardName)
        {
            return new SteamAPICall_t();
        }

        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t pLeaderboard, ELeaderboardDataRequest eRequest, int iRangeStart, int iRangeEnd)
        {
            return new SteamAPICall_t();
        }

        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t pEntries, int iIndex, out LeaderboardEntry_t pEntry, int[] pDetails, int iDetailsMax)
        {
            pEntry = new LeaderboardEntry_t();
            return false;
        }

        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t pLeaderboard, ELeaderboardUploadScoreMethod eMethod, int iScore, int[] pScoreDetails, int iScoreDetailsCount)
        {
            return new SteamAPICall_t();
        }
    }

    public class Callback<T>
    {
        /// <summary>
        /// The handler is dropped, whereas Steamworks.NET registers it and runs it from
        /// RunCallbacks.
        /// </summary>
        public static Callback<T> Create(Action<T> pFunc)
        {
            return new Callback<T>();
        }
    }

    public class CallResult<T>
    {
        public static CallResult<T> Create(Action<T, bool> pFunc)
        {
            return new CallResult<T>();
        }

        /// <summary>
        /// Ignores the call, so the handler given to Create never runs, unlike the library's.
        /// </summary>
        public void Set(SteamAPICall_t pCall)
        {
        }
    }
}
