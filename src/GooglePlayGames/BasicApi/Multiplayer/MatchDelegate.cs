namespace GooglePlayGames.BasicApi.Multiplayer
{
   /// <summary>
   /// Match delegate.
   /// </summary>
   public delegate void MatchDelegate(
      TurnBasedMatch match, bool shouldAutoLaunch);
}
