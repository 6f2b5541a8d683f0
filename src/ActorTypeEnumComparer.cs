using System.Collections.Generic;

/// <summary>
/// Compares ActorType keys by value, so dictionaries keyed by ActorType do not box on lookup.
/// </summary>
public class ActorTypeEnumComparer : IEqualityComparer<ActorType>
{
	public static readonly ActorTypeEnumComparer dataInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer dataMissionInstance = new ActorTypeEnumComparer();
	public static readonly ActorTypeEnumComparer modelInstance = new ActorTypeEnumComparer();
	
	public bool Equals(ActorType x, ActorType y)
	{
		return x == y;
	}
	
	public int GetHashCode(ActorType obj)
	{
		return (int)obj;
	}
}
