/// <summary>
/// Movement choices for exploding pieces; Right is 0, so it is the default.
/// </summary>
public enum ExplodingMovement
{
	Right,
	Left,
	High,
	FastRight,
	FastLeft,
	OrangeLeft,
	OrangeRight
}
