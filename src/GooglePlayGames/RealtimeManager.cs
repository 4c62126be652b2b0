/*
 * Declares a delegate taking an id, a double progress value and a callback that takes a bool.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.Native;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
