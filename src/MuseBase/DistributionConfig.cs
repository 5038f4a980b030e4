// Written for this build in place of the maker's library, which the repository lacks.
/// <summary>
/// What this distribution of the game is: the standalone Steam build.
/// </summary>
public static class DistributionConfig
{
	public static bool IsSteam { get { return true; } }
}
