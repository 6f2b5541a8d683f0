using System.Collections;
using UnityEngine;

/// <summary>
/// A trap door: once enabled it opens for a while every few seconds, and only the pirate in the open
/// door can be targeted.
/// </summary>
public class EnemyTrapDoor : ActorBase
{
	private const float CLOSED_TIME = 2f;
	private const float OPEN_TIME = 2f;

	public override void Init()
	{
		trapdoor = false;
		base.Init();
	}

	public override void Enable()
	{
		base.Enable();
		StartCoroutine(OpenAndClose());
	}

	private IEnumerator OpenAndClose()
	{
		while (!destroy)
		{
			yield return new WaitForSeconds(CLOSED_TIME);
			trapdoor = true;
			Messenger.Broadcast("PLAY_AUDIO", AudioType.TrapdoorOpen);
			yield return new WaitForSeconds(OPEN_TIME);
			trapdoor = false;
			Messenger.Broadcast("PLAY_AUDIO", AudioType.TrapdoorClose);
		}
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (trapdoor)
		{
			base.Touched(hitPoint);
		}
	}
}
