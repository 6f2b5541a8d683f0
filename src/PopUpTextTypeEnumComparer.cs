using System.Collections.Generic;

/// <summary>
/// Compares PopUpTextType keys by value, so dictionaries keyed by PopUpTextType do not box on
/// lookup.
/// </summary>
public class PopUpTextTypeEnumComparer : IEqualityComparer<PopUpTextType>
{
	public static readonly PopUpTextTypeEnumComparer Instance = new PopUpTextTypeEnumComparer();

	public bool Equals(PopUpTextType x, PopUpTextType y)
	{
		return x == y;
	}

	public int GetHashCode(PopUpTextType obj)
	{
		return (int)obj;
	}
}
