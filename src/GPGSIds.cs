/// <summary>
/// Holds 66 string constants named for the game's achievements and leaderboards: 62 are prefixed
/// achievement_ and 4 are prefixed leaderboard_. They are const fields, so each value is copied
/// into the code that references it at compile time. That code must be rebuilt after a value here
/// changes, or it keeps the old string. Declaration order has no meaning, and related constants are
/// scattered through the list.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Survivor constants cover two through seven: two, three, four, five, six and seven.
    /// </summary>
    public const string achievement_five_survivors = "PLACEHOLDER_achievement_five_survivors";
    /// <summary>
    /// Win-with-only constants cover twelve unit kinds: ballistas, shakespeares, scouts, catapults,
    /// barrels, healers, cavalry, swordsmen, rams, assassins, mages and archers.
    /// </summary>
    public const string achievement_win_with_only_ballistas = "PLACEHOLDER_achievement_win_with_only_ballistas";
    /// <summary>
    /// Capture-the-flag constants also cover twelve kinds: barrel, healer, swordsman, archer, ram,
    /// scout, cavalry, shakespeare, catapult, ballista, mage and assassin.
    /// </summary>
    public const string achievement_capture_the_flag_wbarrel = "PLACEHOLDER_achievement_capture_the_flag_wbarrel";
    public const string achievement_win_with_only_scouts = "PLACEHOLDER_achievement_win_with_only_scouts";
    /// <summary>
    /// Match-win constants come in eight counts: 5, 20, 50, 100, 250, 500, 1000 and 2500.
    /// </summary>
    public const string achievement_win_250_matches = "PLACEHOLDER_achievement_win_250_matches";
    /// <summary>
    /// In-a-row constants come in three lengths: three, five and ten.
    /// </summary>
    public const string achievement_ten_in_a_row = "PLACEHOLDER_achievement_ten_in_a_row";
    public const string achievement_win_2500_matches = "PLACEHOLDER_achievement_win_2500_matches";
    public const string achievement_win_with_only_shakespeares = "PLACEHOLDER_achievement_win_with_only_shakespeares";
    /// <summary>
    /// Reach-score constants cover every multiple of 250 from 250 to 5000, which is twenty values.
    /// </summary>
    public const string achievement_reach_score_250 = "PLACEHOLDER_achievement_reach_score_250";
    public const string achievement_reach_score_4000 = "PLACEHOLDER_achievement_reach_score_4000";
    /// <summary>
    /// The four leaderboard_ constants are wins_in_a_row, strongest_army, high_scores and
    /// total_wins.
    /// </summary>
    public const string leaderboard_wins_in_a_row = "PLACEHOLDER_leaderboard_wins_in_a_row";
    public const string achievement_reach_score_500 = "PLACEHOLDER_achievement_reach_score_500";
    public const string achievement_capture_the_flag_whealer = "PLACEHOLDER_achievement_capture_the_flag_whealer";
    public const string achievement_reach_score_4250 = "PLACEHOLDER_achievement_reach_score_4250";
    public const string achievement_reach_score_1000 = "PLACEHOLDER_achievement_reach_score_1000";
    public const string achievement_reach_score_750 = "PLACEHOLDER_achievement_reach_score_750";
    public const string achievement_reach_score_4500 = "PLACEHOLDER_achievement_reach_score_4500";
    public const string achievement_five_in_a_row = "PLACEHOLDER_achievement_five_in_a_row";
    public const string achievement_win_20_matches = "PLACEHOLDER_achievement_win_20_matches";
    public const string achievement_two_survivors = "PLACEHOLDER_achievement_two_survivors";
    public const string achievement_reach_score_1250 = "PLACEHOLDER_achievement_reach_score_1250";
    public const string achievement_four_survivors = "PLACEHOLDER_achievement_four_survivors";
    public const string achievement_three_in_a_row = "PLACEHOLDER_achievement_three_in_a_row";
    public const string achievement_reach_score_1500 = "PLACEHOLDER_achievement_reach_score_1500";
    public const string achievement_win_with_only_catapults = "PLACEHOLDER_achievement_win_with_only_catapults";
    public const string achievement_reach_score_1750 = "PLACEHOLDER_achievement_reach_score_1750";
    public const string achievement_win_with_only_barrels = "PLACEHOLDER_achievement_win_with_only_barrels";
    public const string achievement_capture_the_flag_wswordsman = "PLACEHOLDER_achievement_capture_the_flag_wswordsman";
    public const string achievement_three_survivors = "PLACEHOLDER_achievement_three_survivors";
    public const string achievement_reach_score_5000 = "PLACEHOLDER_achievement_reach_score_5000";
    public const string achievement_six_survivors = "PLACEHOLDER_achievement_six_survivors";
    public const string achievement_reach_score_2000 = "PLACEHOLDER_achievement_reach_score_2000";
    public const string leaderboard_strongest_army = "PLACEHOLDER_leaderboard_strongest_army";
    public const string achievement_capture_the_flag_warcher = "PLACEHOLDER_achievement_capture_the_flag_warcher";
    public const string achievement_reach_score_2250 = "PLACEHOLDER_achievement_reach_score_2250";
    public const string achievement_capture_the_flag_wram = "PLACEHOLDER_achievement_capture_the_flag_wram";
    public const string achievement_win_500_matches = "PLACEHOLDER_achievement_win_500_matches";
    public const string achievement_reach_score_2500 = "PLACEHOLDER_achievement_reach_score_2500";
    public const string achievement_win_5_matches = "PLACEHOLDER_achievement_win_5_matches";
    public const string achievement_capture_the_flag_wscout = "PLACEHOLDER_achievement_capture_the_flag_wscout";
    public const string leaderboard_high_scores = "PLACEHOLDER_leaderboard_high_scores";
    public const string achievement_reach_score_2750 = "PLACEHOLDER_achievement_reach_score_2750";
    public const string achievement_win_50_matches = "PLACEHOLDER_achievement_win_50_matches";
    public const string leaderboard_total_wins = "PLACEHOLDER_leaderboard_total_wins";
    public const string achievement_capture_the_flag_wcavalry = "PLACEHOLDER_achievement_capture_the_flag_wcavalry";
    public const string achievement_win_with_only_healers = "PLACEHOLDER_achievement_win_with_only_healers";
    public const string achievement_win_with_only_cavalry = "PLACEHOLDER_achievement_win_with_only_cavalry";
    public const string achievement_capture_the_flag_wshakespeare = "PLACEHOLDER_achievement_capture_the_flag_wshakespeare";
    public const string achievement_win_with_only_swordsmen = "PLACEHOLDER_achievement_win_with_only_swordsmen";
    public const string achievement_reach_score_4750 = "PLACEHOLDER_achievement_reach_score_4750";
    public const string achievement_capture_the_flag_wcatapult = "PLACEHOLDER_achievement_capture_the_flag_wcatapult";
    public const string achievement_win_with_only_rams = "PLACEHOLDER_achievement_win_with_only_rams";
    /// <summary>
    /// win_by_attrition is the only constant of its pattern.
    /// </summary>
    public const string achievement_win_by_attrition = "PLACEHOLDER_achievement_win_by_attrition";
    public const string achievement_reach_score_3000 = "PLACEHOLDER_achievement_reach_score_3000";
    public const string achievement_seven_survivors = "PLACEHOLDER_achievement_seven_survivors";
    public const string achievement_capture_the_flag_wballista = "PLACEHOLDER_achievement_capture_the_flag_wballista";
    public const string achievement_reach_score_3250 = "PLACEHOLDER_achievement_reach_score_3250";
    public const string achievement_win_with_only_assassins = "PLACEHOLDER_achievement_win_with_only_assassins";
    public const string achievement_win_100_matches = "PLACEHOLDER_achievement_win_100_matches";
    public const string achievement_reach_score_3500 = "PLACEHOLDER_achievement_reach_score_3500";
    public const string achievement_capture_the_flag_wmage = "PLACEHOLDER_achievement_capture_the_flag_wmage";
    public const string achievement_win_with_only_mages = "PLACEHOLDER_achievement_win_with_only_mages";
    public const string achievement_reach_score_3750 = "PLACEHOLDER_achievement_reach_score_3750";
    public const string achievement_win_with_only_archers = "PLACEHOLDER_achievement_win_with_only_archers";
    public const string achievement_capture_the_flag_wassassin = "PLACEHOLDER_achievement_capture_the_flag_wassassin";
    public const string achievement_win_1000_matches = "PLACEHOLDER_achievement_win_1000_matches";
}
