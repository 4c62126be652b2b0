namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The start for loading Leaderboard scores. These enums correspond to the settings for start
    /// loading the Leaderboard displaying leaderboards as listed in
    /// <see
    ///     href="https://developers.google.com/games/services/android/leaderboards#displaying_leaderboards">
    /// Google play games documentation></see>
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start from the top score.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start from the player's score.
        /// </summary>
        PlayerCentered = 2,
    }
}
