namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callbacks for message events from our peers.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called whenever the remote endpoint sends us a message.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint id.</param>
        /// <param name="data">Data they sent.</param>
        /// <param name="isReliableMessage">If true, the message was sent via a
        /// reliable method.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called whenever a remote endpoint disconnects from us.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint id.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
