// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi), a sign-in service,
// plain: PlayGamesPlatform is the social platform; Activate makes it Social.Active; the local player signs in;
// reported achievement progress and scores are kept in memory and answered from there; the UIs log a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        class Score : IScore
        {
            public string leaderboardID { get; set; }
            public long value { get; set; }
        }

        static PlayGamesPlatform s_pInstance;
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();
        readonly List<Score> m_pScores = new List<Score>();
        bool m_bAuthenticated;

        public static PlayGamesPlatform Instance { get { return s_pInstance ?? (s_pInstance = new PlayGamesPlatform()); } }
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { s_pInstance = new PlayGamesPlatform(); }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return m_bAuthenticated; } }
        /// <summary>
        /// Sign-in always succeeds at once in this stub; the real plug-in signs in through Google
        /// Play services and can report failure.
        /// </summary>
        public void Authenticate(Action<bool> callback) { m_bAuthenticated = true; callback(true); }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (m_bAuthenticated) Achievements[achievementID] = Math.Max(progress, Achievements.ContainsKey(achievementID) ? Achievements[achievementID] : 0.0);
            if (callback != null) callback(m_bAuthenticated);
        }
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (m_bAuthenticated) m_pScores.Add(new Score { leaderboardID = board, value = score });
            if (callback != null) callback(m_bAuthenticated);
        }
        public void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            callback(m_pScores.Where(s => s.leaderboardID == leaderboardID).OrderByDescending(s => s.value).ToArray());
        }
        /// <summary>
        /// Only logs a line, where the real plug-in opens the Google Play achievements screen.
        /// </summary>
        public void ShowAchievementsUI() { Debug.Log("PlayGames achievements UI"); }
        public void ShowLeaderboardUI(string leaderboardID) { Debug.Log("PlayGames leaderboard UI " + leaderboardID); }
    }
}
