/// <summary>
/// A fruit thrown in a curve; it flies faster as the difficulty rises, but at the slowest in the
/// tutorial.
/// </summary>
public class EnemyCurvingProjectile : EnemyProjectileBase
{
	public DifficultyModel difficultyModel { private get; set; }

	public TutorialModel tutorialModel { private get; set; }

	public EnemyProjectileType enemyProjectileType { get; set; }

	public override void Init()
	{
		base.Init();
		speed = tutorialModel != null && tutorialModel.playTutorial ? 2f : 2f + difficultyModel.difficulty;
	}
}
