// Stand-in for Unity's social API (UnityEngine.SocialPlatforms): Social forwards to the active platform.
// The default platform is a plain sign-in service that has no account: sign-in and reports fail.
using System;

namespace UnityEngine.SocialPlatforms
{
    public enum TimeScope { Today, Week, AllTime }

    /// <summary>
    /// Unity's ILocalUser also carries the IUserProfile members and friends; here it has only the
    /// sign-in state.
    /// </summary>
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        string leaderboardID { get; }
        long value { get; }
    }

    /// <summary>
    /// Unity's ISocialPlatform also declares LoadAchievements, CreateLeaderboard, ShowLeaderboardUI
    /// and more; this one has only these five members.
    /// </summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void LoadScores(string leaderboardID, Action<IScore[]> callback);
        void ShowAchievementsUI();
    }

    class NoAccountPlatform : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return false; } }
        public void Authenticate(Action<bool> callback) { callback(false); }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
        public void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
        public void LoadScores(string leaderboardID, Action<IScore[]> callback) { callback(new IScore[0]); }
        public void ShowAchievementsUI() { }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// Game Center is not on this machine: its calls log a line.
    public class GameCenterPlatform
    {
        public static void ShowDefaultAchievementCompletionBanner(bool value) { Debug.Log("GameCenter banner " + value); }
        public static void ResetAllAchievements(Action<bool> callback) { Debug.Log("GameCenter reset achievements"); if (callback != null) callback(false); }
        public static void ShowLeaderboardUI(string leaderboardID, TimeScope timeScope) { Debug.Log("GameCenter leaderboard " + leaderboardID); }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        static ISocialPlatform s_pActive = new NoAccountPlatform();
        public static ISocialPlatform Active { get { return s_pActive; } set { s_pActive = value; } }
        public static ILocalUser localUser { get { return s_pActive.localUser; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { s_pActive.ReportProgress(achievementID, progress, callback); }
        public static void ReportScore(long score, string board, Action<bool> callback) { s_pActive.ReportScore(score, board, callback); }
        public static void LoadScores(string leaderboardID, Action<IScore[]> callback) { s_pActive.LoadScores(leaderboardID, callback); }
        public static void ShowAchievementsUI() { s_pActive.ShowAchievementsUI(); }
    }
}
