using System;
using System.Collections.Generic;
using GooglePlayGames.Native.Cwrapper;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Strategies for resolving saved games conflicts.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary> Take the save game with the highest Total Time Played </summary>
        UseLongestPlaytime = 0,
        /// <summary> Use the version which was fetched from the server via the first call to OpenWithManualConflictResolution </summary>
        UseOriginal = 1,
        /// <summary> Use the newly opened version of the save data as specified by the current call to OpenWithManualConflictResolution </summary>
        UseUnmerged = 2
    }

    /// <summary>
    /// Delegate for calls to <c>ISavedGameClient.OpenWithManualConflictResolution</c>.
    /// </summary>
    public delegate void ConflictCallback(
        IConflictResolver resolver,
        ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);

    /// <summary>
    /// Represents a saved game metadata object. Safe methods can be called even when 
    /// the corresponding save IsOpen is false.
    /// </summary>
    public interface ISavedGameMetadata
    {

        /// <summary>
        /// Returns if this save is open (saved within the cache or committed)
        /// </summary>
        bool IsOpen { get; }
        /// <summary>
        /// Return the filename (unique identifier) for this metadata
        /// </summary>
        string Filename { get; }
        /// <summary>
        /// Return the user-specified description of this snapshot.
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Return the url to the snapshot cover image
        /// </summary>
        string CoverImageURL { get; }
        /// <summary>
        /// Return the total amount of time played for this snapshot
        /// </summary>
        TimeSpan TotalTimePlayed { get; }
        /// <summary>
        /// Return the last time at which the save metadata was modified.
        /// For read-only operations, this is set when the snapshot was opened (although not exactly).
        /// You should refetch the metadata after a call to commit to get the exactly correct 
        /// last modified total.
        /// </summary>
        DateTime LastModifiedTimestamp { get; }
    }

        /// <summary>
    /// Saved game client API for Android. Use <c>PlayGamesClientFactory</c>
    /// to create and instance of the default Play Games client.
    /// </summary>
    public interface ISavedGameClient
    {
        /// <summary>
        /// Opens a saved snapshot, specifying a conflict resolution strategy.
        /// </summary>
        /// <param name="resolutionStrategy">Strategy to use when determining if
        /// there is a save conflict.</param>
        void OpenWithAutomaticConflictResolution(string filename,
            DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens a saved snapshot, and returns metadata for it.  The metadata
        /// returned can then be used to read the data for the snapshot (see
        /// <see cref="ReadBinaryData" />).  If there is a conflict when opening the file, the
        /// user supplied <c>ConflictCallback</c> will be fired.
        /// </summary>
        /// <param name="filename">The filename to attempt to open.</param>
        /// <param name="source">the source from which to retrieve the data (e.g.
        /// network only or cache).</param>
        /// <param name="prefetchDataOnConflict">If true, the save data in the
        /// ConflictCallback will be populated.</param>
        /// <param name="conflictCallback">The user supplied callback to dispatch
        /// when there is a save conflict.</param>
        /// <param name="completedCallback">Called after the save has been opened to
        /// notify the caller that the operation is complete.
        /// </param>
        void OpenWithManualConflictResolution(string filename, DataSource source,
            bool prefetchDataOnConflict,
            ConflictCallback conflictCallback,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads metadata from a snapshot.
        /// </summary>
        /// <param name="completedCallback">Callback to fire when the snapshot data is loaded.</param>
        /// <param name="metadata">Metadata for the snapshot to read.  See
        /// <see cref="ShowSelectSavedGameUI"/> and <see cref="OpenWithManualConflictResolution"/>.</param>
        void ReadBinaryData(ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Displays the saved game selection UI to the user.  The callback will
        /// be fired once the UI is dismissed.
        /// </summary>
        /// <param name="uiTitle">The title to display in the UI.</param>
        /// <param name="maxDisplayedSavedGames">Maximum number of displayed
        /// save games that can be displayed in the UI.</param>
        /// <param name="showCreateSaveUI">Boolean indicating whether or not to
        /// provide the user with the option to create a new snapshot.</param>
        /// <param name="showDeleteSaveUI">Boolean indicating whether or not to
        /// show the delete button in the standard UI.</param>
        /// <param name="callback">Callback to dispatch upon completion of the
        /// UI.</param>
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames,
            bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Commits the changes indicated by the metadata update, and data.
        /// </summary>
        /// <param name="metadata">Metadata for the opened snapshot.  Opened by
        /// one of ShowSelectUI, OpenWithAutomaticConflictResolution, or
        /// OpenWithManualConflictResolution.</param>
        /// <param name="updateForMetadata">Update for metadata.</param>
        /// <param name="updatedBinaryData">Updated binary data.</param>
        /// <param name="callback">callback to fire upon completion.</param>
        void CommitUpdate(ISavedGameMetadata metadata,
            SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Retrieves metadata about all the saved games for the currently signed
        /// in user.
        /// </summary>
        /// <param name="callback">Callback to invoke upon completion.</param>
        /// <param name="source">The source from which to retrieve the metadata
        /// (i.e. network or cache).  Cache will only return previously retrieved
        /// data.</param>
        void FetchAllSavedGames(DataSource source,
            Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Delete the specified saved game.
        /// </summary>
        /// <param name="metadata">Metadata corresponding to the snapshot you
        /// wish to delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }


    /// <summary>
    /// A handle to the resolution of a given save conflict.
    /// </summary>
        public interface IConflictResolver
        {
                /// <summary>
                /// Choose the snapshot to use to resolve the conflict.
                /// </summary>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
        }

}
