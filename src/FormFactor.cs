/// <summary>
/// Device form factors: iPad is 0 and so the default, and iPhone is 1.
/// </summary>
public enum FormFactor
{
	iPad,
	iPhone
}
