namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The collection setting for loading Leaderboard scores. These enums correspond to the settings
    /// for collection listed in
    /// <see
    ///     href="https://developers.google.com/games/services/android/leaderboards#displaying_leaderboards">
    /// Google play games documentation></see>
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public leaderboard.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social leaderboard.
        /// </summary>
        Social = 2,
    }
}
