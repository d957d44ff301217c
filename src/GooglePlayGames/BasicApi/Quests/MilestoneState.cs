/*
 * Lists the states of a quest milestone, numbered from 1.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum MilestoneState
    {
        NotStarted = 1,
        NotCompleted = 2,
        CompletedNotClaimed = 3,
        Claimed = 4
    }

}
