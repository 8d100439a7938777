/// <summary>
/// Three image type choices, where General is the default zero value.
/// </summary>
public enum yImageType
{
	General,
	ForCards,
	PNG
}
