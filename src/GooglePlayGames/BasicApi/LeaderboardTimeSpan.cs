namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The time span for loading Leaderboard scores. These enums correspond to the settings for
    /// timeScope listed in
    /// <see
    ///     href="https://developers.google.com/games/services/android/leaderboards#displaying_leaderboards">
    /// Google play games documentation></see>
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Score for today.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Score for this week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Score for all time.
        /// </summary>
        AllTime = 3,
    }
}
