namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the different possible video quality levels.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Video quality level is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard definition(SD) video quality level.
        /// </summary>
        SD = 0,

        /// <summary>
        /// High definition (HD) video quality level.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Extra high definition (XHD) video quality level.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Full HD video quality level.
        /// </summary>
        FullHD = 3,
    }
}
