namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Discovery listener interface.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// Raised when a remote endpoint is found.
        /// </summary>
        /// <param name="discoveredEndpoint">Details of the discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Raised when a previously found endpoint is no longer available.
        /// </summary>
        /// <param name="lostEndpointId">Identifier of the lost endpoint.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
