/// <summary>
/// Shows a comment beside an int field in the inspector, explaining the value to the designer.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public class CommentIntAttribute : System.Attribute
{
	public readonly string comment;

	public CommentIntAttribute(string comment)
	{
		this.comment = comment;
	}
}
