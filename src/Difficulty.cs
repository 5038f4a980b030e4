/// <summary>
/// How hard a level is; shown beside its name on the map.
/// </summary>
public enum Difficulty
{
	Easy,
	Medium,
	Hard
}
