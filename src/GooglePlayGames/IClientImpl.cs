using System;
using System.Runtime.InteropServices;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Video;

namespace GooglePlayGames
{
    /// <summary>
    /// The outcome of a progress report for the item named by id arrives through the bool callback,
    /// not as a return value.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    /// <summary>Client implementation interface.
    ///
    /// This is where API implementations (i.e. OUYA).
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>Creates the platform configuration for the Native client. This
        /// provides the native client with a way of creating the per platform
        /// version of things the old client is providing to the games.
        ///
        /// If a specialized implemntation overrides the method to return a
        /// non-null PlatformConfigruation, the CreateClient and
        /// CreateTokenClient should be overridden to return null.</summary>
        Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

                /// <summary>Creates the stats load player stats call via native invocation(s).</summary>
                /// <param name="callback">Callback invoked with the results of the fetch.</param>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes
            , PlayerStats> callback);

        /// <summary>Creates the token client for this implementation.</summary>
        ///
        /// <remarks> If the CreatePlatformConfiguration returns a non-null value, this
        /// method needs to return null. </remarks>
        /// <returns>The token client.</returns>

        TokenClient CreateTokenClient(string playerId, bool reset);

    }

    /// <summary>
    /// Gives access to the signed-in account's identity and tokens. Per their contracts, the
    /// getters return an empty string rather than null when the user is not authenticated.
    /// GetIdToken delivers its result only through its callback. An implementation that returns a
    /// platform configuration is expected to return null instead of a TokenClient.
    /// </summary>
    internal interface TokenClient {
        /// <summary>
        /// Returns nothing, so the text must be set before the calls below that it is meant to
        /// accompany.
        /// </summary>
        void SetRationale(string rationale);

        /// <summary>Gets the email of the user logged in. This is usually needed to retrieve the
        /// auth token. If the user is not authenticated or does not authorize the email scope,
        /// this function will return empty string.</summary>
        /// <returns>The email of the user.</returns>
        string GetEmail();

        /// <summary>Retrieves the email of the user logged in. This is usually needed to retrieve the
        /// auth token. If the user is not authenticated or does not authorize the email scope,
        /// this function will return empty string.
        ///
        /// This method is deprecated and should not be used, as its behavior is not well-defined.</summary>
        /// <param name="callback">Callback.</param>
        void GetEmail(Action<GooglePlayGames.BasicApi.CommonStatusCodes,string> callback);

        /// <summary>Gets the account id of the session owner, or empty string if the user is not
        /// authenticated.  Note that this documentation will need to outlive Google
        /// Plus Sign-In, so we will have to manage the semantics of this account id in the future in
        /// such a way as to be compatible with Google Plus Sign-In.</summary>
        /// <returns>The access token.</returns>
        string GetAccessToken();
        /// <summary>
        /// Retrieves an id token that can be used to identify the current user to a server that
        /// the app communicates with.  The server can validate the id token using Google's public
        /// key.
        /// </summary>
        /// <param name="serverClientId"> The OAuth 2.0 client ID of the server.
        /// @param idTokenCallback Callback to invoke when the id token is available.</param>
        void GetIdToken(String serverClientId, Action<String> idTokenCallback);

    }
}
