using GooglePlayGames.Native.Cwrapper;

namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    /// Indicates whether or not quests have been started/completed/etc.
    /// </summary>
    public enum QuestState
    {
        /// <summary>
        /// Starts at 1, so 0 is not a valid state.
        /// </summary>
        Upcoming = 1,
        Open = 2,
        Accepted = 3,
        Completed = 4,
        Expired = 5,
        Failed = 6
    }

    /// <summary>
    /// Status enumeration of calls to QuestsClient:AcceptQuest.
    /// </summary>
    public enum QuestAcceptStatus
    {
        /// <summary>
        /// Success is 0 and each later member counts up by one, so inserting a member renumbers
        /// every member after it.
        /// </summary>
        Success = 0,
        BadInput,
        InternalError,
        NotAuthorized,
        Timeout,
        QuestNoLongerAvailable,
        QuestNotStarted
    }

    /// <summary>
    /// Status codes for claiming milestones for quests, as seen in
    /// QuestsClient:Claim.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        /// Uses the same implicit numbering as QuestAcceptStatus, so MilestoneAlreadyClaimed is 5.
        /// </summary>
        Success = 0,
        BadInput,
        InternalError,
        NotAuthorized,
        Timeout,
        MilestoneAlreadyClaimed,
        MilestoneClaimFailed
    }
}
