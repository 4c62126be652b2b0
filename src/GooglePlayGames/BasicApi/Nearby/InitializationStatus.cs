namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// The possible statuses for initializing
    /// the local Nearby Connections module.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization finished successfully.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The version of Google Play Services is too old
        /// or new to support the Nearby Connections API.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error occurred.
        /// </summary>
        InternalError = 2
    }
}
