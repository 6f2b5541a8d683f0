using UnityEngine;

/// <summary>
/// The warp box of a warp area. When the player has arrived it offers the next ground template sets
/// to choose from; once one is chosen, or at once when there is no choice, it warps the run there.
/// It cannot be targeted.
/// </summary>
public class ActorWarpBox : ActorBase
{
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public override void Init()
	{
		base.Init();
		Messenger.AddListener("MOVE_PLAYER_TO_CENTER", Warp);
	}

	public override void Enable()
	{
		base.Enable();
		if (groundTemplatesModel.CanChooseNextArea())
		{
			Messenger.Broadcast("GROUND_TEMPLATE_SELECT_SCREEN");
		}
		else
		{
			Warp();
		}
	}

	public override void Touched(Vector3 hitPoint)
	{
	}

	private void Warp()
	{
		Messenger.RemoveListener("MOVE_PLAYER_TO_CENTER", Warp);
		Messenger.Broadcast("WARP_ZOOM_CAMERA");
	}

	public override void DestroyActor()
	{
		if (!destroy && Messenger.eventTable.ContainsKey("MOVE_PLAYER_TO_CENTER"))
		{
			Messenger.RemoveListener("MOVE_PLAYER_TO_CENTER", Warp);
		}
		base.DestroyActor();
	}
}
