namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Whether this event is visible in the UI or hidden from the player.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event hidden from UI.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event visible in UI.
        /// </summary>
        Revealed = 2
    }
}
