using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Starts the game the way the host does and drives it through the host's own command code
/// (Host.Driver): taps by path, game time, touches.
/// </summary>
public static class GameFixture
{
    /// <summary>
    /// A fresh engine, GAME_DATA_DIR pointed at a new temp folder (or at dataDir, to start again
    /// from an earlier save), the host's scene builders, HunterMenu2 loaded and frames run until
    /// Manager has read the save. Returns the data folder.
    /// </summary>
    public static string StartMenu(string dataDir = null)
    {
        EngineHost.Reset();
        if (dataDir == null)
        {
            dataDir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        }
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Driver.RegisterScenes();
        Assert.True(Driver.StartGame(), "Manager did not finish reading the save");
        return dataDir;
    }

    /// <summary>Taps a shown, enabled button or toggle by path (then one frame runs); fails otherwise.</summary>
    public static void Tap(string path)
    {
        string reply = Driver.Tap(path);
        Assert.True(reply.StartsWith("tapped ") || reply.StartsWith("toggled "), reply);
    }

    /// <summary>What the host answers to a tap, for taps that may be refused.</summary>
    public static string TryTap(string path)
    {
        return Driver.Tap(path);
    }

    /// <summary>Runs this many seconds of game time.</summary>
    public static void Run(float seconds)
    {
        Driver.Wait(seconds);
    }

    /// <summary>One finger: "begin", "move" or "end" at a screen point (one frame each).</summary>
    public static void Touch(string phase, float x, float y)
    {
        Driver.Touch(phase, x, y);
    }

    /// <summary>The live object at path, shown or not; fails when there is none.</summary>
    public static GameObject Find(string path)
    {
        GameObject go = Driver.Find(path);
        Assert.True(go != null, "no object " + path);
        return go;
    }

    public static string TextOf(string path)
    {
        return Find(path).GetComponent<Text>().text;
    }

    /// <summary>The scripts threw nothing so far (the engine logs and keeps their exceptions).</summary>
    public static void NoScriptErrors()
    {
        Assert.True(EngineHost.Exceptions.Count == 0, EngineHost.Exceptions.Count == 0 ? "" : EngineHost.Exceptions[0].ToString());
    }
}
