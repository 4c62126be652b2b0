using System;
using System.IO;
using GooglePlayGames.BasicApi;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Play Games: what the menu reports at its start and what its achievements and
/// leaderboard buttons show, on the host's HunterMenu2.
/// </summary>
public class PlayGamesTests
{
    const string AchievementsButton = "PlayGames/AchievementsButton";
    const string LeaderboardButton = "PlayGames/LeaderboardButton";

    /// <summary>What a tap prints (the stand-in shows Play Games' screens on standard output).</summary>
    static string Printed(Action tap)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            tap();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static string TapPrinted(string path)
    {
        return Printed(() => GameFixture.Tap(path));
    }

    [Fact]
    public void TheStartReportsTheSavedPlayerAndTheButtonsShowIt()
    {
        string dir = GameFixture.StartMenu();
        Manager.instance.addScore(800);
        for (int i = 0; i < 3; ++i)
        {
            Manager.instance.incrementTotalWins();
        }
        Manager.instance.addRecentMatchHistory(0);
        for (int i = 0; i < 3; ++i)
        {
            Manager.instance.addRecentMatchHistory(1);
        }
        Manager.instance.getUnitExp()[0].total = 10.7f;
        Manager.instance.getUnitExp()[1].total = 20.9f;
        Manager.instance.SaveGame();

        GameFixture.StartMenu(dir);
        GameFixture.Run(1.5f);
        string achievements = TapPrinted(AchievementsButton);
        // Only the highest score band reached, and the streak of three wins in a row.
        Assert.Contains(GPGSIds.achievement_reach_score_750 + ": unlocked", achievements);
        Assert.DoesNotContain(GPGSIds.achievement_reach_score_500, achievements);
        Assert.Contains(GPGSIds.achievement_three_in_a_row + ": unlocked", achievements);
        string boards = TapPrinted(LeaderboardButton);
        Assert.Contains(GPGSIds.leaderboard_high_scores + ": 800", boards);
        Assert.Contains(GPGSIds.leaderboard_total_wins + ": 3", boards);
        Assert.Contains(GPGSIds.leaderboard_strongest_army + ": 30", boards);
        Assert.Contains(GPGSIds.leaderboard_wins_in_a_row + ": 3", boards);

        // A lost match and back to the menu: the lower score and streak are reported, the best stay.
        Manager.instance.addScore(-300);
        Manager.instance.addRecentMatchHistory(0);
        SceneManager.LoadScene(Driver.FirstScene);
        GameFixture.Run(1.5f);
        boards = TapPrinted(LeaderboardButton);
        Assert.Contains(GPGSIds.leaderboard_high_scores + ": 800", boards);
        Assert.Contains(GPGSIds.leaderboard_wins_in_a_row + ": 3", boards);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void ATapWhileSignedOutSignsInAndShowsNothingOnThatTap()
    {
        EngineHost.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
        Driver.RegisterScenes();
        // The menu is there, but its first frame (where PlayGamesController signs in) has not run.
        EngineHost.LoadSceneImmediately(Driver.FirstScene);
        Assert.False(PlayGamesController.instance.Authenticated);

        Assert.Equal(string.Empty, TapPrinted(LeaderboardButton));
        Assert.True(PlayGamesController.instance.Authenticated);
        Assert.Contains("Play Games leaderboards:", TapPrinted(LeaderboardButton));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void StatusIsSuccessOnlyAboveZero()
    {
        Assert.True(CommonTypesUtil.StatusIsSuccess(ResponseStatus.Success));
        Assert.True(CommonTypesUtil.StatusIsSuccess(ResponseStatus.SuccessWithStale));
        Assert.False(CommonTypesUtil.StatusIsSuccess((ResponseStatus)0));
        Assert.False(CommonTypesUtil.StatusIsSuccess(ResponseStatus.InternalError));
    }
}
