namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the different overlay states for video capture.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Overlay state is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Overlay UI is shown to user.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Video capture has started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Video capture has stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay is dismissed by the user.
        /// </summary>
        Dismissed = 4,
    }
}
