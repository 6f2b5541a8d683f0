/*
 * Runs once per tick to keep each target marker over the object it tracks and to spin it. A marker
 * whose tracked object is gone keeps its last position but still rotates.
 */
using UnityEngine;
using Command;
using IoC;

public class MoveTargetsCommand : ICommand
{
    private float speed = 150.0f;

    #region Injection

    [Inject]
    public TargetModel model { private get; set; }

    #endregion

    #region Implement ICommand

    public void Execute()
    {
        // At 150 degrees per second, a 0.02-second frame turns each marker by 3 degrees about z.
        float amount = speed * Time.deltaTime;
        Vector3 rotate = new Vector3(0, 0, amount);

        for (int i = 0; i < model.GetTargets().Count; i++)
        {
            GameObject targetSprite = model.GetTargets()[i].targetSprite;
            Transform target = targetSprite.transform;

            GameObject objectToTarget = model.GetTargets()[i].objectToTarget;
            // The null check uses Unity's object equality, so a destroyed tracked object also
            // counts as null and the marker stays where it is.
            Transform objectTotargetTransform = objectToTarget != null ? objectToTarget.transform : null;

            if (objectTotargetTransform != null)
            {
                Vector3 worldPosition = new Vector3(objectTotargetTransform.position.x, objectTotargetTransform.position.y + model.targetY, objectTotargetTransform.position.z);
                Vector3 viewportPosition = Camera.main.WorldToScreenPoint(worldPosition);

                // Uses the same screen-to-panel mapping as CreateTargetsCommand, so the marker
                // follows the object consistently with where it was first placed.
                float yPosition = -Screen.height + viewportPosition.y;
                float xPosition = viewportPosition.x;
                target.localPosition = new Vector3(xPosition, yPosition, 0);
            }

            target.Rotate(rotate);
        }
    }

    #endregion
}
