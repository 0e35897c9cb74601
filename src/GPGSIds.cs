/// <summary>
/// Holds string constants that identify achievements and a leaderboard, so callers can use these
/// fields instead of repeating the literals.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// The coin-reward achievements cover 500 to 1500 in steps of 100 but are declared out of
    /// numeric order, so look each one up by name, not by position.
    /// </summary>
    public const string achievement_1000_coins_reward = "ACHIEVEMENT_ID_1000_COINS_REWARD";
    public const string achievement_1100_coins_reward = "ACHIEVEMENT_ID_1100_COINS_REWARD";
    public const string achievement_1500_coins_reward = "ACHIEVEMENT_ID_1500_COINS_REWARD";
    public const string achievement_1400_coins_reward = "ACHIEVEMENT_ID_1400_COINS_REWARD";
    public const string achievement_900_coins_reward = "ACHIEVEMENT_ID_900_COINS_REWARD";
    public const string achievement_800_coins_reward = "ACHIEVEMENT_ID_800_COINS_REWARD";
    public const string achievement_1200_coins_reward = "ACHIEVEMENT_ID_1200_COINS_REWARD";
    public const string achievement_700_coins_reward = "ACHIEVEMENT_ID_700_COINS_REWARD";
    public const string achievement_1300_coins_reward = "ACHIEVEMENT_ID_1300_COINS_REWARD";
    public const string achievement_goalkeeper_grip_upgraded = "ACHIEVEMENT_ID_GOALKEEPER_GRIP_UPGRADED";
    public const string achievement_super_goalkeeper_achievement = "ACHIEVEMENT_ID_SUPER_GOALKEEPER";
    public const string achievement_600_coins_reward = "ACHIEVEMENT_ID_600_COINS_REWARD";
    public const string achievement_goalkeeper_shoes_upgraded = "ACHIEVEMENT_ID_GOALKEEPER_SHOES_UPGRADED";
    public const string achievement_goalkeeper_energy_enhanced = "ACHIEVEMENT_ID_GOALKEEPER_ENERGY_ENHANCED";
    public const string achievement_500_coins_reward = "ACHIEVEMENT_ID_500_COINS_REWARD";
    /// <summary>
    /// This is the only leaderboard identifier; every other field in the class is an achievement
    /// identifier.
    /// </summary>
    public const string leaderboard_soccer_goalkeeper_leaderboard = "LEADERBOARD_ID_SOCCER_GOALKEEPER";
}
