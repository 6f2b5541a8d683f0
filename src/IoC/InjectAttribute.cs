namespace IoC
{
	/// <summary>
	/// Marks a property that the container sets; the setter may be private.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	public class InjectAttribute : System.Attribute
	{
	}
}
