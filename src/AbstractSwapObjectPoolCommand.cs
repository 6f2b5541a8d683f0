/*
 * Base for pool-swap commands: it destroys pooled objects of one type, then pools new instances
 * loaded from a Resources folder, so each subclass picks a variant by passing a directory.
 */
using UnityEngine;

public abstract class AbstractSwapObjectPoolCommand
{

    [IoC.Inject]
    public ObjectPoolModel model { private get; set; }

    protected void DestroyEnemyFromObjectPool(string type, int amount)
    {
        for (int i = 0; i < amount; i++)
        {
            GameObject objectDestroy = model.GetObjectForType(type, false);

            // A null result is skipped, so fewer than amount objects are destroyed when the pool
            // holds fewer.
            if (objectDestroy != null)
            {
                Object.Destroy(objectDestroy);
            }
        }
    }

    protected void ReplaceInObjectPool(string name, int amount, string dir)
    {
        for (int i = 0; i < amount; i++)
        {
            Object gameObj = Resources.Load(dir + name);

            GameObject newObj = Object.Instantiate(gameObj) as GameObject;
            newObj.name = name;
            model.PoolObject(newObj, name);
        }
    }
}
