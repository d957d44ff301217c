/// <summary>
/// Holds string constants for achievement and leaderboard identifiers. Because they are const, the
/// compiler copies each value into the code that uses it, so any code that reads them must be
/// rebuilt after a value changes.
/// </summary>
public static class GPGSIds
{
    public const string achievement_16bit_master = "<ACHIEVEMENT_16BIT_MASTER_ID>";
    public const string achievement_64bit_master = "<ACHIEVEMENT_64BIT_MASTER_ID>";
    public const string leaderboard_32bit = "<LEADERBOARD_32BIT_ID>";
    public const string leaderboard_128bit = "<LEADERBOARD_128BIT_ID>";
    public const string achievement_128bit_master = "<ACHIEVEMENT_128BIT_MASTER_ID>";
    public const string achievement_8bit_master = "<ACHIEVEMENT_8BIT_MASTER_ID>";
    public const string leaderboard_64bit = "<LEADERBOARD_64BIT_ID>";
    public const string leaderboard_16bit = "<LEADERBOARD_16BIT_ID>";
    public const string leaderboard_8bit = "<LEADERBOARD_8BIT_ID>";
    public const string achievement_32bit_master = "<ACHIEVEMENT_32BIT_MASTER_ID>";
}
