namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Message listener interface.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Raises the message received event.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint identifier.</param>
        /// <param name="data">Data to be sent with the message.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> this message is reliable.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);
        
        /// <summary>
        /// Raises the remote endpoint disconnected event.
        /// Called when a remote player is no longer connected.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint identifier.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
