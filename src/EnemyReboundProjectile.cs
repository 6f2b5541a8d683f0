/// <summary>
/// A melon fired from a cannon; it flies faster as the difficulty rises.
/// </summary>
public class EnemyReboundProjectile : EnemyProjectileBase
{
	public DifficultyModel difficultyModel { private get; set; }

	public override void Init()
	{
		base.Init();
		speed = 2f + difficultyModel.difficulty;
	}
}
