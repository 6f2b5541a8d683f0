/// <summary>
/// A pineapple that twists as it flies; it flies faster as the difficulty rises.
/// </summary>
public class EnemyTwistingProjectile : EnemyProjectileBase
{
	public DifficultyModel difficultyModel { private get; set; }

	public override void Init()
	{
		base.Init();
		speed = 2f + difficultyModel.difficulty;
	}
}
