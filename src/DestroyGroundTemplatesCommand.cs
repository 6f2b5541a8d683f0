/*
 * Removes ground templates on SWAP_GROUND_TEMPLATES. It destroys the template placed in the
 * current area, then asks the object pool for every named template and for the boss template,
 * destroying any object it gets back. Afterwards it broadcasts GENERATE_UPDATED_GROUND_TEMPLATES.
 */
using UnityEngine;
using Command;
using IoC;

public class DestroyGroundTemplatesCommand : ICommand
{
    [Inject]
    public GroundTemplatesModel groundTemplatesModel { private get; set; }

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    public void Execute()
    {
        DestroyCurrentAreaGroundTemplate();
        DestroyGroundTemplatesFromObjectPool();
    }

    private void DestroyCurrentAreaGroundTemplate()
    {
        GameObject.Destroy(groundTemplatesModel.currentAreaGroundTemplate);
    }

    private void DestroyGroundTemplatesFromObjectPool()
    {
        // The pass over the names runs twice, so up to two objects per template name are requested
        // from the pool and destroyed.
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < groundTemplatesModel.groundTemplateNames.Count; i++)
            {
                string groundTemplateName = groundTemplatesModel.groundTemplateNames[i];
                // A null result means the pool returned nothing for that name, and the entry is
                // skipped.
                GameObject groundTemplateObject = objectPoolModel.GetObjectForType(groundTemplateName, false);
                if (groundTemplateObject != null)
                {
                    GameObject.Destroy(groundTemplateObject);
                }             
            }     
        }

        string bossGroundTemplateName = groundTemplatesModel.bossGroundTemplateName;
        GameObject bossgroundTemplateObject = objectPoolModel.GetObjectForType(bossGroundTemplateName, false);
        if (bossgroundTemplateObject != null)
        {
            GameObject.Destroy(bossgroundTemplateObject);
        }       
        Messenger.Broadcast("GENERATE_UPDATED_GROUND_TEMPLATES");
    }
}
