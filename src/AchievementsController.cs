/*
 * Pushes saved progress to Play Games leaderboards and achievements once the Manager singleton has
 * finished initialising. Start calls OnSaveLoaded, which re-invokes itself every second while
 * Manager.instance.isInitialisation is true. After that it submits the high score, the total wins
 * and the summed unit experience, then checks the score tiers and the current win streak. Every
 * value is read from Manager.instance at the moment it is submitted.
 */
using UnityEngine;

public class AchievementsController : MonoBehaviour {
    void Start () {
        OnSaveLoaded ();
    }

    /// <summary>
    /// This polls rather than waiting for an event: while the save is still loading, the method
    /// schedules itself by name one second later, so renaming it would silently stop the retry.
    /// </summary>
    void OnSaveLoaded () {
        if (Manager.instance.isInitialisation) {
            Invoke ("OnSaveLoaded", 1f);
        } else {
            PlayGamesController.AddScoreToLeaderboard ("LEADERBOARD_HIGH_SCORE_ID", Manager.instance.getScore ());
            PlayGamesController.AddScoreToLeaderboard ("LEADERBOARD_TOTAL_WINS_ID", Manager.instance.getTotalWins ());
            // Each unit's total is cast to int before summing, so fractions are dropped per unit;
            // totals 10.7 and 5.6 add up to 15, not 16. An empty array submits 0.
            int unitTotalExp = 0;
            for (int i = 0; i < Manager.instance.getUnitExp().Length; ++i) {
                unitTotalExp += (int)Manager.instance.getUnitExp ()[i].total;
            }
            PlayGamesController.AddScoreToLeaderboard ("LEADERBOARD_TOTAL_XP_ID", unitTotalExp);
            CheckScoreAchievements ();
            CheckInARowAchievements ();
        }
    }

    /// <summary>
    /// Each call unlocks only the single highest 250-step threshold the score meets. A score of
    /// 3600 unlocks just the 3500 tier, lower tiers are not touched here, and a score below 250
    /// unlocks nothing.
    /// </summary>
    void CheckScoreAchievements () {
        if (Manager.instance.getScore () >= 5000)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_5000_ID");
        else if (Manager.instance.getScore () >= 4750)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_4750_ID");
        else if (Manager.instance.getScore () >= 4500)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_4500_ID");
        else if (Manager.instance.getScore () >= 4250)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_4250_ID");
        else if (Manager.instance.getScore () >= 4000)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_4000_ID");
        else if (Manager.instance.getScore () >= 3750)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_3750_ID");
        else if (Manager.instance.getScore () >= 3500)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_3500_ID");
        else if (Manager.instance.getScore () >= 3250)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_3250_ID");
        else if (Manager.instance.getScore () >= 3000)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_3000_ID");
        else if (Manager.instance.getScore () >= 2750)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_2750_ID");
        else if (Manager.instance.getScore () >= 2500)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_2500_ID");
        else if (Manager.instance.getScore () >= 2250)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_2250_ID");
        else if (Manager.instance.getScore () >= 2000)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_2000_ID");
        else if (Manager.instance.getScore () >= 1750)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_1750_ID");
        else if (Manager.instance.getScore () >= 1500)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_1500_ID");
        else if (Manager.instance.getScore () >= 1250)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_1250_ID");
        else if (Manager.instance.getScore () >= 1000)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_1000_ID");
        else if (Manager.instance.getScore () >= 750)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_750_ID");
        else if (Manager.instance.getScore () >= 500)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_500_ID");
        else if (Manager.instance.getScore () >= 250)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_SCORE_250_ID");
    }

    /// <summary>
    /// The loop counts consecutive entries equal to 1 from index 0 and stops at the first other
    /// value or at the end of the list; [1,1,0,1] gives 2. Checking Count before indexing keeps a
    /// history made only of wins from going out of range.
    /// </summary>
    void CheckInARowAchievements () {
        int currentWinStreak = 0;
        while (Manager.instance.getRecentMatchHistory ().Count > currentWinStreak && Manager.instance.getRecentMatchHistory ()[currentWinStreak] == 1)
            currentWinStreak++;
        // Tiers match by exact equality, so a streak of 4 or 7 unlocks nothing. The streak is
        // still submitted to the leaderboard below, even when it is 0.
        if (currentWinStreak == 10)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_WIN_STREAK_10_ID");
        else if (currentWinStreak == 5)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_WIN_STREAK_5_ID");
        else if (currentWinStreak == 3)
            PlayGamesController.UnlockAchievement ("ACHIEVEMENT_WIN_STREAK_3_ID");
        PlayGamesController.AddScoreToLeaderboard ("LEADERBOARD_BEST_WIN_STREAK_ID", currentWinStreak);
    }
}
