/*
 * Places the new current area one moveArea step further along z than the last placement, keeping
 * the previous area's x and y; with no previous area it only broadcasts FIRST_AREA_CREATED.
 */
using UnityEngine;

public class PositionNewAreaCommand : Command.ICommand 
{

    [IoC.Inject] public AreaModel model {private get; set;}
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}

    public void Execute ()
    {
        if (generateAreaModel.previousArea != null)
        {
            var xpos = generateAreaModel.previousArea.position.x;
            var ypos = generateAreaModel.previousArea.position.y;
            generateAreaModel.setAreaZpos+= model.moveArea;
            Vector3 newPos = new Vector3(xpos, ypos, generateAreaModel.setAreaZpos);
            generateAreaModel.currentArea.position = newPos;
        }
        else
        {
            Messenger.Broadcast("FIRST_AREA_CREATED");
        }
    }

}
