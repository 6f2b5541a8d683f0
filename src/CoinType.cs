/// <summary>
/// Coin sizes: Small is 0 and so the default, and Large is 1.
/// </summary>
public enum CoinType
{
	Small,
	Large
}
