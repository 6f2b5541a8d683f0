/// <summary>
/// Three bomb rotation choices; ypos is 0, so it is the default value.
/// </summary>
public enum BombRotation
{
	ypos,
	zpos,
	backPoz
}
