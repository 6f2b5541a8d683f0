using UnityEngine;

/// <summary>
/// An exploding barrel: the hit that destroys it blows it up, which hits the actors around it and
/// destroys the enemy projectiles near it.
/// </summary>
public class ActorExplodingBarrel : ActorBase
{
	public override void ProjectileHit()
	{
		if (destroy)
		{
			return;
		}
		Vector3 areaPosition = transform.localPosition;
		Vector3 position = transform.position;
		base.ProjectileHit();
		Messenger.Broadcast("PLAY_AUDIO", AudioType.ExplodingBarrel);
		PlayEffect(EffectType.ExplodingBarrel, position);
		Messenger.Broadcast("EXPLODING_HIT", areaPosition);
		Messenger.Broadcast("DESTROY_NEARBY_PROJECTILES", position);
	}
}
