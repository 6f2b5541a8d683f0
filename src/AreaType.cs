/// <summary>
/// Separates ordinary areas from siege areas; Area is 0, so it is the default.
/// </summary>
public enum AreaType
{
	Area,
	Siege
}
