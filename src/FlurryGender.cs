/// <summary>
/// Gender values pinned explicitly to 0 for MALE and 1 for FEMALE.
/// </summary>
public enum FlurryGender{
	MALE = 0,
	FEMALE = 1
}
