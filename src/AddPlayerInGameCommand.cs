/*
 * Puts the player into the level. It creates the player instance on the first call and reuses it
 * after that, places it at the intro position under the generated area, then broadcasts the shoot
 * animation, the player object and the intro camera zoom.
 */
using UnityEngine;

public class AddPlayerInGameCommand : Command.ICommand
{
    [IoC.Inject]
    public PlayerModel model { private get; set; }

    [IoC.Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public void Execute()
    {
        if (model.playerInGame == null)
        {
            model.playerInGame = (GameObject)Object.Instantiate(model.playerPrefab);
        }

        model.playerInGame.SetActive(true);
        model.playerTransform.position = new Vector3(model.xpos, model.ypos, model.introZpos);
        model.playerTransform.eulerAngles = new Vector3(180f, 0f, 180f);
        // Parenting to the area's output object makes the player move with that area.
        model.playerTransform.parent = generateAreaModel.areaOutputObject.transform;

        Messenger.Broadcast("PLAYER_ANIMATION", PlayerAnimation.GameShoot);
        Messenger.Broadcast("CUTLASS_BODY", model.playerInGame);
        Messenger.Broadcast("ADD_GUN_PROJECTILE");

        Messenger.Broadcast("INTRO_ZOOM_CAMERA");
    }
}
