/*
 * Keeps one pooled CannonGunBomb placed in the current area while the player projectile bomb
 * power-up is unused, and pools it again once the power-up is in use.
 */
using UnityEngine;

public class AddRemoveEnvionmentPowerUpBombCommand : Command.ICommand 
{
    private GameObject bomb;

    [IoC.Inject] public ObjectPoolModel objectPoolModel {private get; set;}
    [IoC.Inject] public PowerUpModel powerUpModel {private get; set;}
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}

    public void Execute ()
    {
        if (powerUpModel.playerProjectileBomb == PowerUpInUse.NotInUse)
        {
            // Only the first call takes a bomb from the pool; later calls move the same bomb into
            // the new area.
            if (bomb == null)
            {
                bomb = objectPoolModel.GetObjectForType("CannonGunBomb", false);
            }
            bomb.transform.parent = generateAreaModel.currentArea.transform;
            bomb.transform.localPosition = new Vector3(.9576682f, .250458f, -4.131681f);
        }
        else if (bomb != null)
        {
            objectPoolModel.PoolObject(bomb, "CannonGunBomb");
            bomb = null;
        }
    }
}
