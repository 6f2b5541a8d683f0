/*
 * Names the two sale kinds, iap and trial, with lowercase member names.
 */
namespace Backend.Shared.Model
{
	public enum SaleType
	{
		iap,
		trial,
	}
}
