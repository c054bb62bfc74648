/// <summary>
/// Holds the achievement and best-scores leaderboard IDs that Floor_State, Game_Manager and
/// Touch_Boundary pass to Social.ReportProgress, Social.ReportScore and ShowLeaderboardUI.
/// </summary>
public static class ConstantsClass
    {
    public const string achievement_one_hunner = "CgkIpr_v3ZkVEAIQBQ";
    public const string achievement_fiddy = "CgkIpr_v3ZkVEAIQBA";
    public const string leaderboard_best_scores = "CgkIpr_v3ZkVEAIQAA";
    public const string achievement_this_music_sucks = "CgkIpr_v3ZkVEAIQAw";
    public const string achievement_i_keep_it_like_the_romans = "CgkIpr_v3ZkVEAIQBg";
    public const string achievement_leap_of_faith = "CgkIpr_v3ZkVEAIQAg";
    }
