/// <summary>
/// Player projectile kinds; Cork is 0, so it is the default.
/// </summary>
public enum PlayerProjectileType
{
	Cork,
	Bomb,
	OneHit,
	Donut,
	Glove,
	Soda,
	Teddy,
	Chick
}
