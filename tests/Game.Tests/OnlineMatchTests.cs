using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Online match paths: the match maker as createGame calls it, the stand-in service that
/// never has an opponent, and each fallback to the bot match; the lobby player; disconnects.
/// </summary>
public class OnlineMatchTests
{
    static createGame Game
    {
        get { return NetworkManager.singleton.GetComponent<createGame>(); }
    }

    static string ActiveScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    // ContinueSetupInternetOn seeds Random with the current millisecond and hosts on a roll below
    // 10. hostRoll[ms] says what that millisecond's seed rolls.
    static bool[] hostRoll;

    static bool HostsWithSeed(int ms)
    {
        if (hostRoll == null)
        {
            hostRoll = new bool[1000];
            for (int i = 0; i < 1000; i++)
            {
                UnityEngine.Random.InitState(i);
                hostRoll[i] = UnityEngine.Random.Range(0, 20) < 10;
            }
        }
        return hostRoll[ms % 1000];
    }

    /// <summary>
    /// The battle button with the device off (BeginSetup runs, the internet test waits for a
    /// retry), then the match setup at the start of a millisecond whose seed, and the next one's,
    /// roll hosting (or joining). The player has a score above the bot-match limit of 50.
    /// </summary>
    static void SetupWithRoll(bool hosting)
    {
        for (int attempt = 0; attempt < 5; attempt++)
        {
            GameFixture.StartMenu();
            Manager.instance.addScore(300);
            Application.networkDeviceOff = true;
            try
            {
                GameFixture.Tap("Canvas/BattleButton");
                GameFixture.Run(1.1f);
            }
            finally
            {
                Application.networkDeviceOff = false;
            }
            int last = DateTime.UtcNow.Millisecond;
            while (true)
            {
                int ms = DateTime.UtcNow.Millisecond;
                if (ms != last && HostsWithSeed(ms) == hosting && HostsWithSeed(ms + 1) == hosting)
                {
                    break;
                }
                last = ms;
            }
            Game.ContinueSetupInternetOn();
            if (Game.isOnlineMatch && Game.isHost == hosting)
            {
                return;
            }
        }
        Assert.Fail("the roll was never " + (hosting ? "hosting" : "joining"));
    }

    /// <summary>The bot match reached the way the game falls back to it.</summary>
    static void AssertBotMatch()
    {
        Assert.Equal("MainGame", ActiveScene);
        Assert.False(Game.isOnlineMatch);
        Assert.True(Game.GetComponent<OfflineGameController>().enabled);
        Assert.True(NetworkServer.active);
        Assert.NotNull(GameObject.FindGameObjectWithTag("botPlayer"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void HostingRollCreatesAMatchNobodyJoinsAndFallsBackToTheBotMatch()
    {
        SetupWithRoll(true);
        Assert.NotNull(Game.matchMaker);
        Assert.Null(Game.matchHosted);

        // The service answers on the next frame: the match is created and hosted here, with the
        // lobby player for the host's own connection, which readies itself.
        GameFixture.Run(0.1f);
        Assert.NotNull(Game.matchHosted);
        Assert.True(NetworkServer.active);
        lobbyPlayerController lobbyPlayer = UnityEngine.Object.FindObjectOfType<lobbyPlayerController>();
        Assert.NotNull(lobbyPlayer);
        Assert.True(lobbyPlayer.isLocalPlayer);
        Assert.True(lobbyPlayer.readyToBegin);

        // Nobody joins: 14 s after the create the game gives up, 2 s later the bot match loads,
        // and the lobby player of the online match removes itself.
        GameFixture.Run(13.5f);
        Assert.Equal("HunterMenu2", ActiveScene);
        Assert.True(Game.isOnlineMatch);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<lobbyPlayerController>());
        GameFixture.Run(2.6f);
        AssertBotMatch();
        Assert.Null(UnityEngine.Object.FindObjectOfType<lobbyPlayerController>());
    }

    [Fact]
    public void FailedCreateFallsBackAtOnce()
    {
        SetupWithRoll(true);
        NetworkMatch.failCreate = true;
        GameFixture.Run(0.1f);
        Assert.False(Game.isOnlineMatch);
        Assert.True(Game.GetComponent<OfflineGameController>().enabled);
        Assert.False(NetworkServer.active);
        GameFixture.Run(2f);
        AssertBotMatch();
    }

    public enum Listing { Empty, AllOutsideThreshold, JoinFails }

    [Theory]
    [InlineData(Listing.Empty, 2f)]
    [InlineData(Listing.AllOutsideThreshold, 1f)]
    [InlineData(Listing.JoinFails, 0f)]
    public void JoiningRollFallsBackToTheBotMatch(Listing listing, float delayBeforeFallback)
    {
        SetupWithRoll(false);
        int elo = Game.eloScore;
        int threshold = Game.eloDifferenceThreshold;
        List<MatchInfoSnapshot> listed = new List<MatchInfoSnapshot>();
        if (listing != Listing.Empty)
        {
            listed.Add(new MatchInfoSnapshot { networkId = 7, averageEloScore = elo + threshold });
            listed.Add(new MatchInfoSnapshot { networkId = 8, averageEloScore = elo - threshold - 40 });
        }
        if (listing == Listing.JoinFails)
        {
            listed.Add(new MatchInfoSnapshot { networkId = 9, averageEloScore = elo + threshold - 1 });
        }
        NetworkMatch.listedMatches = listed;

        // The list comes on the next frame, a join's answer on the frame after; the fallback waits
        // its delay, then the loading screen covers 2 s of scene change.
        GameFixture.Run(delayBeforeFallback + 2f - 0.1f);
        Assert.Equal("HunterMenu2", ActiveScene);
        GameFixture.Run(0.3f);
        AssertBotMatch();
    }

    [Fact]
    public void LateFallbackTimerChangesNothingOnceMainGameHasLoaded()
    {
        GameFixture.StartMenu();
        int mainGameLoads = 0;
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "MainGame")
            {
                mainGameLoads++;
            }
        };
        // A new player's score forces the bot match: 1 s internet test, 5 s, 2 s of loading.
        GameFixture.Tap("Canvas/BattleButton");
        GameFixture.Run(8.5f);
        AssertBotMatch();
        Assert.Equal(1, mainGameLoads);

        GameObject player = UnityEngine.Object.FindObjectOfType<Spawner>().gameObject;
        Game.Invoke("SwitchToOfflineMatch", 1f);
        GameFixture.Run(4f);
        Assert.Equal(1, mainGameLoads);
        Assert.Equal("MainGame", ActiveScene);
        Assert.True(player != null);
        GameFixture.NoScriptErrors();
    }

    static void StartBotMatch()
    {
        GameFixture.StartMenu();
        GameFixture.Tap("Canvas/BattleButton");
        GameFixture.Run(8.5f);
        AssertBotMatch();
    }

    [Fact]
    public void DisconnectBeforeTheEndShowsConnectionLostAndGoesBackToTheMenu()
    {
        StartBotMatch();
        Game.OnServerDisconnect(NetworkServer.localConnection);
        Assert.Equal(TranslationText.ConnectionToOpponentLost(), Manager.instance.internetRequiredText.text);
        Assert.Equal(TranslationText.TapToContinue(), Manager.instance.retryingConnectionText.text);
        Assert.True(Manager.instance.retryConnectButton.gameObject.activeInHierarchy);
        Assert.Null(Game.connA);

        GameFixture.Run(0.1f);
        Assert.Equal("HunterMenu2", ActiveScene);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<UnitController>());
        Assert.False(NetworkServer.active);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void DisconnectAfterTheEndLeavesTheEndScreenUp()
    {
        StartBotMatch();
        PlayerEndGameController end = UnityEngine.Object.FindObjectOfType<PlayerEndGameController>();
        end.EndGame(1, "units");
        Assert.True(Game.matchOver);
        NetworkConnection conn = NetworkServer.localConnection;

        Game.OnClientDisconnect(conn);
        Assert.Same(conn, Game.connA);
        Assert.NotEqual(TranslationText.ConnectionToOpponentLost(), Manager.instance.internetRequiredText.text);
        GameFixture.Run(2f);
        Assert.Equal("MainGame", ActiveScene);
        Assert.Equal(TranslationText.Victory(), end.victoryText.text);
        GameFixture.NoScriptErrors();
    }
}
