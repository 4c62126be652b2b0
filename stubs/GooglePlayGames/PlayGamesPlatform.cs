// Stand-in for the Google Play Games plugin's PlayGamesPlatform (GooglePlayGames), written for this project's scripts; not the plugin's code.
// No sign-in service is reached: the local player signs in at once, and what is reported is kept in memory (GooglePlayGames.Native.NativeClient).
using System;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;

        readonly LocalUser user = new LocalUser();
        readonly NativeClient client = new NativeClient();

        static PlayGamesPlatform()
        {
            EngineHost.ResetHooks.Add(() => instance = null);
        }

        /// <summary>The platform, made on first use; a fresh engine (EngineHost.Reset) forgets it with its player and reports.</summary>
        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayGamesPlatform();
                }
                return instance;
            }
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        /// <summary>A progress of 100 unlocks the achievement. Refused (callback false) while nobody is signed in.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok && progress >= 100.0)
            {
                client.Unlock(achievementID);
            }
            Answer("ReportProgress " + achievementID, ok, callback);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
            {
                client.Increment(achievementID, steps);
            }
            Answer("IncrementAchievement " + achievementID, ok, callback);
        }

        /// <summary>The leaderboard keeps the player's best score.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
            {
                client.SubmitScore(board, score);
            }
            Answer("ReportScore " + board, ok, callback);
        }

        /// <summary>The plugin's achievements screen: here a listing on standard output.</summary>
        public void ShowAchievementsUI()
        {
            client.PrintAchievements(Console.Out);
        }

        /// <summary>The plugin's screen of all leaderboards: here a listing of the best scores on standard output.</summary>
        public void ShowLeaderboardUI()
        {
            client.PrintLeaderboards(Console.Out);
        }

        static void Answer(string what, bool ok, Action<bool> callback)
        {
            if (!ok)
            {
                OurUtils.Logger.w(what + " refused: not signed in");
            }
            if (callback != null)
            {
                callback(ok);
            }
        }
    }
}
