/*
 * Swaps the pooled Banana projectile by level theme with the enemy-swap rule. GhostShip and
 * ArcticVillage load themed versions and set the flag; other themes restore the standard version
 * only when the flag is set.
 */
using UnityEngine;

public class SwapEnemyProjectilesInObjectPoolCommand : AbstractSwapObjectPoolCommand, Command.ICommand
{
    private const string DIR = "Prefabs/Projectiles/enemy/";
    private const string DIR_GHOST_SHIP = "Prefabs/Projectiles/enemy/GhostShip/";
    private const string DIR_ARCTIC_VILLAGE = "Prefabs/Projectiles/enemy/ArcticVillage/";

    [IoC.Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }

    bool loadStandardTextures = false;

    public void Execute()
    {
        if (groundTemplatesModel.groundTemplates == GroundTemplates.GhostShip)
        {
            Projectiles(DIR_GHOST_SHIP);
            loadStandardTextures = true;
        }
        else if (groundTemplatesModel.groundTemplates == GroundTemplates.ArcticVillage)
        {
            Projectiles(DIR_ARCTIC_VILLAGE);
            loadStandardTextures = true;
        }
        else if (loadStandardTextures)
        {
            Projectiles(DIR);
            loadStandardTextures = false;
        }
    }

    private void Projectiles(string dir)
    {
        // Seven are removed and seven are recreated from dir, so a pool that held at least seven
        // keeps its count.
        DestroyEnemyFromObjectPool("Banana", 7);
        ReplaceInObjectPool("Banana", 7, dir);
    }
}
