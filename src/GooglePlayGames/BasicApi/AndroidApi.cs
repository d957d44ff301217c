using System;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Quests;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Video;
using GooglePlayGames.Native.Cwrapper;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collections.
    /// </summary>
    public enum LeaderboardCollection
   {
      /// <summary> This leaderboard contains all scores. </summary>
      Public = 1,
      /// <summary> This leaderboard contains only scores from friends. </summary>
      Social = 2
   };

   /// <summary>
   /// Leaderboard Timespans.
   /// </summary>
   public enum LeaderboardTimeSpan
   {
      /// <summary> This leaderboard contains daily scores. </summary>
      Daily = 1,
      /// <summary> This leaderboard contains weekly scores. </summary>
      Weekly = 2,
      /// <summary> This leaderboard contains all time scores. </summary>
      AllTime = 3
   };

   /// <summary>
   /// Leaderboard starts.
   /// </summary>
   public enum LeaderboardStart
   {
      /// <summary> This leaderboard loads results as if starting at the top of a dataset. </summary>
      TopScores = 1,
      /// <summary> This leaderboard loads the results as if loading from the center of the result set.</summary>
      PlayerCentered = 2
   };

   /// <summary>
   /// Data sources.
   /// </summary>
   public enum DataSource
   {
      /// <summary> This flag instructs the  that a connection to the server should
      /// be established before retrieving the data. </summary>
      ReadNetworkOnly = 1,
      /// <summary> This flag instructs the  to retrieve the data from the cache. </summary>
      ReadCacheOrNetwork = 0,
   };

   /// <summary>
   /// Invitation Received Delegate.
   /// </summary>
   public delegate void InvitationReceivedDelegate(
      GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);

}
