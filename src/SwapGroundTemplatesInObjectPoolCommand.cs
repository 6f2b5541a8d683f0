/*
 * Rebuilds the pooled ground templates for the selected theme over several frames. Execute starts
 * the Swap coroutine. Swap frees unused assets, records the selected template as current, and
 * pools fresh copies loaded from that theme's folder. It then broadcasts the pooled, swapped and
 * complete messages on later frames, in that order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SwapGroundTemplatesInObjectPoolCommand : Command.ICommand
{
    private const string DIR = "Prefabs/GroundTemplates/";

    [IoC.Inject]
    public ObjectPoolModel model { private get; set; }

    [IoC.Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }

    public void Execute()
    {
        // Coroutiner runs the coroutine because this command is not a MonoBehaviour.
        Coroutiner.StartCoroutine(Swap());
    }

    IEnumerator Swap()
    {
        // The current frame finishes before assets are unloaded and the garbage collector runs.
        yield return new WaitForEndOfFrame();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        Create();

        yield return null;
        Resources.UnloadUnusedAssets();
        Messenger.Broadcast("GROUND_TEMPLATES_POOLED");

        Resources.UnloadUnusedAssets();
        yield return null;
        Messenger.Broadcast("GROUND_TEMPLATES_SWAPPED");

        // Complete is sent five frames after swapped, so work started on swapped has those frames
        // before complete arrives.
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        Messenger.Broadcast("GROUND_TEMPLATE_SWAP_COMPLETE");
    }

    void Create()
    {
        // Example: the selected theme GhostShip gives "Prefabs/GroundTemplates/GhostShip/",
        // because the enum is concatenated by its name.
        string templatesDir = DIR + groundTemplatesModel.groundTemplateSelected + "/";

        // The current theme changes only here, one frame after Execute; code that reads
        // groundTemplates sees the old value until then.
        groundTemplatesModel.groundTemplates = groundTemplatesModel.groundTemplateSelected;
        WindowsReplace(templatesDir);
    }

    void WindowsReplace(string dir)
    {
        // Every normal template is pooled twice and the boss template once, so three names give
        // seven objects; existing pooled copies are not destroyed on this path.
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < groundTemplatesModel.groundTemplateNames.Count; j++)
            {
                string name = groundTemplatesModel.groundTemplateNames[j];
                WindowsPhoneReplaceInObjectPool(name, dir);
            }
        }

        string bossName = groundTemplatesModel.bossGroundTemplateName;
        WindowsPhoneReplaceInObjectPool(bossName, dir);
    }

    void WindowsPhoneReplaceInObjectPool(string name, string dir)
    {
        Object gameObj = Resources.Load(dir + name);
        // A missing prefab is skipped, so a theme folder that lacks a template just pools fewer
        // objects.
        if (gameObj != null)
        {
            GameObject newObj = Object.Instantiate(gameObj) as GameObject;
            newObj.name = name;
            model.PoolObject(newObj, name);
        }
    }

    void Replace(string dir)
    {
        Coroutiner.StartCoroutine(ReplaceInObjectPool(dir));

        string bossName = groundTemplatesModel.bossGroundTemplateName;
        ReplaceInObjectPool(bossName, dir);
    }

    IEnumerator ReplaceInObjectPool(string dir)
    {
        IList<GameObject> objectList = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < groundTemplatesModel.groundTemplateNames.Count; j++)
            {
                string name = groundTemplatesModel.groundTemplateNames[j];
                Object gameObj = Resources.Load(dir + name);

                if (gameObj != null)
                {
                    GameObject newObj = Object.Instantiate(gameObj) as GameObject;
                    newObj.name = name;
                    objectList.Add(newObj);
                    newObj.SetActive(true);
                }
            }
        }

        yield return null;

        for (int i = 0; i < objectList.Count; i++)
        {
            GameObject obj = objectList[i];
            model.PoolObject(obj, obj.name);
        }
    }

    void ReplaceInObjectPool(string name, string dir)
    {
        GameObject objectDestroy = model.GetObjectForType(name, false);
        if (objectDestroy != null)
        {
            Object.Destroy(objectDestroy);
        }

        Object gameObj = Resources.Load(dir + name);

        if (gameObj != null)
        {
            GameObject newObj = Object.Instantiate(gameObj) as GameObject;
            newObj.name = name;
            model.PoolObject(newObj, name);
        }
    }
}
