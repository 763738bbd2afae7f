/// <summary>
/// Holds string constants for five achievement_secret identifiers and for the distance, hiscore and
/// level leaderboards of areas 000 to 002. Every name here also appears in ruinsrun_leader, which
/// adds the area 003 entries. As const fields, their values are compiled into each referencing call
/// site, so changing one requires rebuilding those callers.
/// </summary>
public static class ruinsrun_leaderboard {
	public const string achievement_secret = "YOUR_ACHIEVEMENT_SECRET_ID";
	public const string leaderboard_hiscorearea001 = "YOUR_LEADERBOARD_HISCOREAREA001_ID";
	public const string leaderboard_hiscorearea002 = "YOUR_LEADERBOARD_HISCOREAREA002_ID";
	public const string leaderboard_levelarea001 = "YOUR_LEADERBOARD_LEVELAREA001_ID";
	public const string leaderboard_levelarea000 = "YOUR_LEADERBOARD_LEVELAREA000_ID";
	public const string leaderboard_levelarea002 = "YOUR_LEADERBOARD_LEVELAREA002_ID";
	public const string leaderboard_distancearea000 = "YOUR_LEADERBOARD_DISTANCEAREA000_ID";
	public const string leaderboard_distancearea001 = "YOUR_LEADERBOARD_DISTANCEAREA001_ID";
	public const string leaderboard_distancearea002 = "YOUR_LEADERBOARD_DISTANCEAREA002_ID";
	public const string achievement_secret1 = "YOUR_ACHIEVEMENT_SECRET1_ID";
	public const string leaderboard_hiscorearea000 = "YOUR_LEADERBOARD_HISCOREAREA000_ID";


	public const string achievement_secret3 = "YOUR_ACHIEVEMENT_SECRET3_ID";
	public const string achievement_secret4 = "YOUR_ACHIEVEMENT_SECRET4_ID";
	public const string achievement_secret2 = "YOUR_ACHIEVEMENT_SECRET2_ID";


}
