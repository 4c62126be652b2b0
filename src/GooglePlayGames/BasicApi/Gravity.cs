namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents possible values for the google play services gravity view.
    /// </summary>
    /// <remarks>
    /// Applicable to internal and external Popups.
    /// </remarks>
    public enum Gravity
    {
            /// <summary>
            /// Values match Android's view Gravity constants, so keep them unchanged.
            /// </summary>
            TOP = 48,
            BOTTOM = 80,
            LEFT = 3,
            RIGHT = 5,
            CENTER_HORIZONTAL = 1,
    }
}
