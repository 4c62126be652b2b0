namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source for most services in Google Play games.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Prefer cache when in cost or time constrained situation (default).
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Prefer network if cost and time are not issues.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
