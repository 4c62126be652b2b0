namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Describes the different modes for video capture.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Video capture mode is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Capture to file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Capture to stream.
        /// </summary>
        Stream = 1,
    }
}
