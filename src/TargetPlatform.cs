/// <summary>
/// Names three build targets, numbered implicitly as OSX = 0, Windows = 1 and Web = 2.
/// </summary>
public enum TargetPlatform
{
	OSX,
	Windows,
	Web
}
