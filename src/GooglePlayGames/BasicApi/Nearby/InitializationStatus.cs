namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Initialization status enumeration. Used to determine if GooglePlayGames can run or not.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>The GooglePlayGames Service is ready to run.</summary>
        Success = 0,
        /// <summary>The GooglePlayGames Service needs an update.</summary>
        VersionUpdateRequired,
        /// <summary>Something went wrong and the GooglePlayGames Service has stopped.</summary>
        InternalError
    }
}
