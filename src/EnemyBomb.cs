using UnityEngine;

/// <summary>
/// A lava bomb: touching it blows the player up, unless the hammer is in hand, which smashes it.
/// A bomb with a path moves to and fro between its start and end, or orbits its centre.
/// </summary>
public class EnemyBomb : ActorBase
{
	private const float SPEED = 1.5f;

	private float pathTime;

	public BombData bombData { private get; set; }

	public override void Init()
	{
		pathTime = 0f;
		base.Init();
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (touched)
		{
			return;
		}
		touched = true;
		if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.RockHammerHit);
			Messenger.Broadcast("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
			ProjectileHit();
			return;
		}
		Messenger.Broadcast("PLAY_AUDIO", AudioType.LavaTouch);
		Messenger.Broadcast("GAME_OVER_HIT", GameOverReason.Bomb);
		DestroyActor();
	}

	public void Update()
	{
		if (destroy || bombData == null)
		{
			return;
		}
		pathTime += Time.deltaTime * SPEED;
		if (bombData.orbitTransform != null)
		{
			float angle = bombData.clockwise ? -pathTime : pathTime;
			transform.localPosition = bombData.orbitTransform.localPosition + new Vector3(Mathf.Cos(angle), 0f, Mathf.Sin(angle)) * bombData.radius;
		}
		else if (bombData.startTransform != null && bombData.endTransform != null)
		{
			float along = Mathf.PingPong(pathTime, 1f);
			transform.localPosition = bombData.startTransform.localPosition + (bombData.endTransform.localPosition - bombData.startTransform.localPosition) * along;
		}
	}
}
