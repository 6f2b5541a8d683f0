/*
 * Ends area movement by clearing movingArea and hiding the previous area if there is one, then at
 * the end of the frame broadcasts REMOVE_ALL_ACTORS, which clears the previous area's actors,
 * followed by DRAW_NEW_AREA.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;

public class DestroyPreviousAreaCommand : ICommand
{
    [Inject]
    public IGenerateAreaModel model { private get; set; }

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    public void Execute()
    {
        model.movingArea = false;

        if (model.previousArea != null)
        {
            model.previousArea.gameObject.SetActive(false);
        }

        Coroutiner.StartCoroutine(Draw());
    }

    private IEnumerator Draw()
    {
        yield return new WaitForEndOfFrame();

        Messenger.Broadcast("REMOVE_ALL_ACTORS");
        Messenger.Broadcast("DRAW_NEW_AREA");
    }
}
