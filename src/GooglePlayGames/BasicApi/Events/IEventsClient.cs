namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for the events feature.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Loads all visible events.
        /// </summary>
        /// <param name="source">Where to load data from.</param>
        /// <param name="callback">Callback when the operation
        /// completes.</param>
        void FetchAllEvents(DataSource source,
                Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Loads the event with the specified id.
        /// </summary>
        /// <param name="source">Where to load data from.</param>
        /// <param name="callback">Callback when the operation
        /// completes.</param>
        void FetchEvent(DataSource source, string eventId,
                Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Instructs the server to add a step toward the event.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
