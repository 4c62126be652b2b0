/*
 * Connects the game to Google Play Games. Start signs the local user in. Static helpers turn a
 * game-side name into a platform id through one lookup table and pass that id to
 * PlayGamesPlatform.Instance, which unlocks an achievement, adds steps to one, or posts a
 * leaderboard score. The table is static and is built when the class is first used, so the static
 * helpers need no awakened component. Every report passes a null callback, so nothing here learns
 * whether a report succeeded.
 */
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Signs the player in to Play Games when the game starts and reports achievements and leaderboard
/// scores. Callers name them with the game's own names; each maps to its GPGSIds id.
/// </summary>
public class PlayGamesController : MonoBehaviour
{
    /// <summary>
    /// Set by Awake to the component that woke last. The static helpers below never read it. It
    /// gives other scripts a way to reach the instance methods SignIn, ShowAchievements and
    /// ShowLeaderboard.
    /// </summary>
    public static PlayGamesController instance;

    /// <summary>
    /// Keys are the names callers pass, and values are the platform ids. Keys must be unique,
    /// because a repeated key in this initializer throws while the class is being initialized. A
    /// name missing from the table throws KeyNotFoundException, and a null name throws
    /// ArgumentNullException, so callers must pass these exact strings. For example,
    /// UnlockAchievement("ACHIEVEMENT_ID_MAGE") reports GPGSIds.achievement_capture_the_flag_wmage.
    /// </summary>
    static readonly Dictionary<string, string> ids = new Dictionary<string, string>
    {
        { "ACHIEVEMENT_ID_SWORDSMAN", GPGSIds.achievement_capture_the_flag_wswordsman },
        { "ACHIEVEMENT_ID_ARCHER", GPGSIds.achievement_capture_the_flag_warcher },
        { "ACHIEVEMENT_ID_CAVALRY", GPGSIds.achievement_capture_the_flag_wcavalry },
        { "ACHIEVEMENT_ID_SHAKESPEARE", GPGSIds.achievement_capture_the_flag_wshakespeare },
        { "ACHIEVEMENT_ID_WORKER", GPGSIds.achievement_capture_the_flag_wscout },
        { "ACHIEVEMENT_ID_CATAPULT", GPGSIds.achievement_capture_the_flag_wcatapult },
        { "ACHIEVEMENT_ID_HEALER", GPGSIds.achievement_capture_the_flag_whealer },
        { "ACHIEVEMENT_ID_RAM", GPGSIds.achievement_capture_the_flag_wram },
        { "ACHIEVEMENT_ID_ASSASSIN", GPGSIds.achievement_capture_the_flag_wassassin },
        { "ACHIEVEMENT_ID_BALLISTA", GPGSIds.achievement_capture_the_flag_wballista },
        { "ACHIEVEMENT_ID_MAGE", GPGSIds.achievement_capture_the_flag_wmage },
        { "ACHIEVEMENT_ID_BARREL", GPGSIds.achievement_capture_the_flag_wbarrel },
        { "ACHIEVEMENT_ID_ONLY_SWORDSMAN", GPGSIds.achievement_win_with_only_swordsmen },
        { "ACHIEVEMENT_ID_ONLY_ARCHER", GPGSIds.achievement_win_with_only_archers },
        { "ACHIEVEMENT_ID_ONLY_CAVALRY", GPGSIds.achievement_win_with_only_cavalry },
        { "ACHIEVEMENT_ID_ONLY_SHAKESPEARE", GPGSIds.achievement_win_with_only_shakespeares },
        { "ACHIEVEMENT_ID_ONLY_WORKER", GPGSIds.achievement_win_with_only_scouts },
        { "ACHIEVEMENT_ID_ONLY_CATAPULT", GPGSIds.achievement_win_with_only_catapults },
        { "ACHIEVEMENT_ID_ONLY_HEALER", GPGSIds.achievement_win_with_only_healers },
        { "ACHIEVEMENT_ID_ONLY_RAM", GPGSIds.achievement_win_with_only_rams },
        { "ACHIEVEMENT_ID_ONLY_ASSASSIN", GPGSIds.achievement_win_with_only_assassins },
        { "ACHIEVEMENT_ID_ONLY_BALLISTA", GPGSIds.achievement_win_with_only_ballistas },
        { "ACHIEVEMENT_ID_ONLY_MAGE", GPGSIds.achievement_win_with_only_mages },
        { "ACHIEVEMENT_ID_ONLY_BARREL", GPGSIds.achievement_win_with_only_barrels },
        { "ACHIEVEMENT_ID_WINS_1", GPGSIds.achievement_win_5_matches },
        { "ACHIEVEMENT_ID_WINS_2", GPGSIds.achievement_win_20_matches },
        { "ACHIEVEMENT_ID_WINS_3", GPGSIds.achievement_win_50_matches },
        { "ACHIEVEMENT_ID_WINS_4", GPGSIds.achievement_win_100_matches },
        { "ACHIEVEMENT_ID_WINS_5", GPGSIds.achievement_win_250_matches },
        { "ACHIEVEMENT_ID_WINS_6", GPGSIds.achievement_win_500_matches },
        { "ACHIEVEMENT_ID_WINS_7", GPGSIds.achievement_win_1000_matches },
        { "ACHIEVEMENT_ID_WINS_8", GPGSIds.achievement_win_2500_matches },
        { "ACHIEVEMENT_ID_SURVIVORS_2", GPGSIds.achievement_two_survivors },
        { "ACHIEVEMENT_ID_SURVIVORS_3", GPGSIds.achievement_three_survivors },
        { "ACHIEVEMENT_ID_SURVIVORS_4", GPGSIds.achievement_four_survivors },
        { "ACHIEVEMENT_ID_SURVIVORS_5", GPGSIds.achievement_five_survivors },
        { "ACHIEVEMENT_ID_SURVIVORS_6", GPGSIds.achievement_six_survivors },
        { "ACHIEVEMENT_ID_SURVIVORS_7", GPGSIds.achievement_seven_survivors },
        { "ACHIEVEMENT_ID_TIMEOUT_WIN", GPGSIds.achievement_win_by_attrition },
        { "ACHIEVEMENT_SCORE_250_ID", GPGSIds.achievement_reach_score_250 },
        { "ACHIEVEMENT_SCORE_500_ID", GPGSIds.achievement_reach_score_500 },
        { "ACHIEVEMENT_SCORE_750_ID", GPGSIds.achievement_reach_score_750 },
        { "ACHIEVEMENT_SCORE_1000_ID", GPGSIds.achievement_reach_score_1000 },
        { "ACHIEVEMENT_SCORE_1250_ID", GPGSIds.achievement_reach_score_1250 },
        { "ACHIEVEMENT_SCORE_1500_ID", GPGSIds.achievement_reach_score_1500 },
        { "ACHIEVEMENT_SCORE_1750_ID", GPGSIds.achievement_reach_score_1750 },
        { "ACHIEVEMENT_SCORE_2000_ID", GPGSIds.achievement_reach_score_2000 },
        { "ACHIEVEMENT_SCORE_2250_ID", GPGSIds.achievement_reach_score_2250 },
        { "ACHIEVEMENT_SCORE_2500_ID", GPGSIds.achievement_reach_score_2500 },
        { "ACHIEVEMENT_SCORE_2750_ID", GPGSIds.achievement_reach_score_2750 },
        { "ACHIEVEMENT_SCORE_3000_ID", GPGSIds.achievement_reach_score_3000 },
        { "ACHIEVEMENT_SCORE_3250_ID", GPGSIds.achievement_reach_score_3250 },
        { "ACHIEVEMENT_SCORE_3500_ID", GPGSIds.achievement_reach_score_3500 },
        { "ACHIEVEMENT_SCORE_3750_ID", GPGSIds.achievement_reach_score_3750 },
        { "ACHIEVEMENT_SCORE_4000_ID", GPGSIds.achievement_reach_score_4000 },
        { "ACHIEVEMENT_SCORE_4250_ID", GPGSIds.achievement_reach_score_4250 },
        { "ACHIEVEMENT_SCORE_4500_ID", GPGSIds.achievement_reach_score_4500 },
        { "ACHIEVEMENT_SCORE_4750_ID", GPGSIds.achievement_reach_score_4750 },
        { "ACHIEVEMENT_SCORE_5000_ID", GPGSIds.achievement_reach_score_5000 },
        { "ACHIEVEMENT_WIN_STREAK_3_ID", GPGSIds.achievement_three_in_a_row },
        { "ACHIEVEMENT_WIN_STREAK_5_ID", GPGSIds.achievement_five_in_a_row },
        { "ACHIEVEMENT_WIN_STREAK_10_ID", GPGSIds.achievement_ten_in_a_row },
        { "LEADERBOARD_HIGH_SCORE_ID", GPGSIds.leaderboard_high_scores },
        { "LEADERBOARD_TOTAL_WINS_ID", GPGSIds.leaderboard_total_wins },
        { "LEADERBOARD_TOTAL_XP_ID", GPGSIds.leaderboard_strongest_army },
        { "LEADERBOARD_BEST_WIN_STREAK_ID", GPGSIds.leaderboard_wins_in_a_row },
    };

    public bool Authenticated
    {
        // Read fresh from the platform on each access; no copy is kept in this class.
        get { return PlayGamesPlatform.Instance.localUser.authenticated; }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        SignIn();
    }

    public void SignIn()
    {
        // Authentication runs asynchronously, and the callback only logs whether it succeeded.
        // Nothing here retries a failure; calling SignIn again starts another attempt.
        PlayGamesPlatform.Instance.localUser.Authenticate((bool success) => Debug.Log("Play Games sign-in: " + success));
    }

    public static void UnlockAchievement(string name)
    {
        // A progress of 100.0 percent reports the achievement as fully unlocked.
        PlayGamesPlatform.Instance.ReportProgress(ids[name], 100.0, null);
    }

    public static void IncrementAchievement(string name, int steps)
    {
        // Meant for step-counted achievements: the steps are added to the count the platform
        // already holds. For example, two calls with 1 on a five-step achievement leave it at 2 of
        // 5.
        PlayGamesPlatform.Instance.IncrementAchievement(ids[name], steps, null);
    }

    public static void AddScoreToLeaderboard(string name, long score)
    {
        // Unlike the two helpers above, the score comes before the id in this call.
        PlayGamesPlatform.Instance.ReportScore(score, ids[name], null);
    }

    public void ShowAchievements()
    {
        // Opens the platform's own achievements screen over the game.
        PlayGamesPlatform.Instance.ShowAchievementsUI();
    }

    public void ShowLeaderboard()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI();
    }
}
