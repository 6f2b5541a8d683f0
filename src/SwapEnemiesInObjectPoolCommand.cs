/*
 * Swaps the pooled enemy prefabs to match the level theme. GhostShip and ArcticVillage load their
 * own variants and set a flag. Any other theme reloads the standard enemies only when that flag
 * shows a themed set is pooled, and then clears it.
 */
using UnityEngine;

public class SwapEnemiesInObjectPoolCommand : AbstractSwapObjectPoolCommand , Command.ICommand
{
    private const string DIR = "Prefabs/Actors/Enemies/";
    private const string DIR_GHOST_SHIP = "Prefabs/Actors/Enemies/GhostShip/";
    private const string DIR_ARCTIC_VILLAGE = "Prefabs/Actors/Enemies/ArcticVillage/";

    [IoC.Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }

    /// <summary>
    /// The flag lives on this instance, so it tracks only swaps made through this command object.
    /// </summary>
    bool loadStandardTextures = false;

    public void Execute()
    {
        if (groundTemplatesModel.groundTemplates == GroundTemplates.GhostShip)
        {
            Enemies(DIR_GHOST_SHIP);
            loadStandardTextures = true;
        }
        else if (groundTemplatesModel.groundTemplates == GroundTemplates.ArcticVillage)
        {
            Enemies(DIR_ARCTIC_VILLAGE);
            loadStandardTextures = true;
        }
        else if (loadStandardTextures)
        {
            Enemies(DIR);
            loadStandardTextures = false;
        }
    }

    void Enemies(string dir)
    {
        // Each type is destroyed and refilled in equal counts: 12 static, 6 double and 6
        // projectile enemies.
        DestroyEnemyFromObjectPool("EnemyStatic", 12);
        ReplaceInObjectPool("EnemyStatic", 12, dir);

        DestroyEnemyFromObjectPool("EnemyStaticDouble", 6);
        ReplaceInObjectPool("EnemyStaticDouble", 6, dir);

        DestroyEnemyFromObjectPool("EnemyProjectile", 6);
        ReplaceInObjectPool("EnemyProjectile", 6, dir);
    }
}
