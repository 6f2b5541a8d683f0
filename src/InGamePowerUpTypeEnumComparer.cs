using System.Collections.Generic;

/// <summary>
/// Compares InGamePowerUpType keys by value, so dictionaries keyed by InGamePowerUpType do not box
/// on lookup.
/// </summary>
public class InGamePowerUpTypeEnumComparer : IEqualityComparer<InGamePowerUpType>
{
	public static readonly InGamePowerUpTypeEnumComparer dataInstance = new InGamePowerUpTypeEnumComparer();
	public static readonly InGamePowerUpTypeEnumComparer dataMissionInstance = new InGamePowerUpTypeEnumComparer();
	public static readonly InGamePowerUpTypeEnumComparer modelInstance = new InGamePowerUpTypeEnumComparer();
	
	public bool Equals(InGamePowerUpType x, InGamePowerUpType y)
	{
		return x == y;
	}
	
	public int GetHashCode(InGamePowerUpType obj)
	{
		return (int)obj;
	}
}
