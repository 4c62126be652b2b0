using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The menu's Play Games part: PlayGamesController (signs in at Start), AchievementsController
    /// (reports the saved score, wins, exp and streak once Manager has read the save) and the
    /// achievements and leaderboard buttons (SetLeaderboardButton). The controller is made first,
    /// so that it has signed in before anything is reported.
    /// </summary>
    public static class MenuPlayGamesBuilder
    {
        public static void Build()
        {
            new GameObject("PlayGamesController").AddComponent<PlayGamesController>();
            new GameObject("AchievementsController").AddComponent<AchievementsController>();

            GameObject root = SceneKit.Root("PlayGames");
            Button achievements = SceneKit.Button("AchievementsButton", root.transform);
            achievements.onClick.AddListener(achievements.gameObject.AddComponent<SetLeaderboardButton>().ShowAchievements);
            Button leaderboard = SceneKit.Button("LeaderboardButton", root.transform);
            leaderboard.onClick.AddListener(leaderboard.gameObject.AddComponent<SetLeaderboardButton>().ShowLeaderboard);
            root.SetActive(true);
        }
    }
}
