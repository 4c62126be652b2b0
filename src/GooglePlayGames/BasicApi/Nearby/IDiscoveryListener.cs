namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callbacks for finding new endpoints.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Called whenever an endpoint is discovered.
        /// </summary>
        /// <param name="discoveredEndpoint">Details about the endpoint that was found.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called whenever we no longer can connect to a remote endpoint.
        /// </summary>
        /// <param name="lostEndpointId">Id of the lost endpoint.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
