/// <summary>
/// How a level is won and scored: reach the distance, survive, fight in the arena, race through
/// checkpoints, or fly without cargo.
/// </summary>
public enum ScoringMode
{
	Distance,
	Survival,
	Coliseum,
	CheckpointRace,
	NoCargo
}
