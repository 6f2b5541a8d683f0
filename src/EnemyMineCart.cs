using UnityEngine;

/// <summary>
/// A mine cart that runs to and fro along its track, faster as the difficulty rises, and throws
/// as the other throwing enemies do.
/// </summary>
public class EnemyMineCart : EnemyProjectile
{
	private float trackTime;

	public Vector3 startPosition { private get; set; }

	public Vector3 endPosition { private get; set; }

	public DifficultyModel difficultyModel { private get; set; }

	public override void Init()
	{
		trackTime = 0f;
		base.Init();
	}

	public override void Update()
	{
		base.Update();
		if (!destroy)
		{
			trackTime += Time.deltaTime * 0.5f * difficultyModel.difficulty;
			transform.localPosition = startPosition + (endPosition - startPosition) * Mathf.PingPong(trackTime, 1f);
		}
	}
}
