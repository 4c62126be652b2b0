namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// A callback for receiving match results.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
