/*
 * Exposes daily challenge map progress to a view. DAILY_CHALLENGE_COLLECTED and
 * DAILY_CHALLEGE_ALL_PIECES_COLLECTED each start a coroutine that waits until the end of the
 * frame. It then fires the matching property change, so the view rereads mapPiecesCollected or the
 * completed state.
 */
using System.Collections;
using UnityEngine;
using IoC;

public class DailyChallengeGameMapPresentation : AbstractPresentation, IInitialize
{
    public readonly string mapPiecePropertyChange = "mapPiecePropertyChange";
    public readonly string completedPropertyChange = "completedPropertyChange";

    [Inject]
    public DailyChallengeModel dailyChallengeModel
    {
        private get;
        set;
    }

    public int mapPiecesCollected
    {
        get { return dailyChallengeModel.mapPiecesCollected; }
    }

    public int maxMapPieces
    {
        // Fixed at 9, the same count the daily challenge pop-up subtracts from.
        get { return 9; }
    }

    public void OnInject()
    {
        Listeners();
    }

    private void Listeners()
    {
        // The listeners are lambdas, so they cannot later be removed by reference.
        Messenger.AddListener("DAILY_CHALLENGE_COLLECTED", () => 
        {
            Coroutiner.StartCoroutine(MapPieceCollected());
        });

        Messenger.AddListener("DAILY_CHALLEGE_ALL_PIECES_COLLECTED", () => 
        {
            Coroutiner.StartCoroutine(AllPiecesCollected());
        });
    }

    private IEnumerator MapPieceCollected()
    {
        // The update fires after the current frame's work, so changes made elsewhere during that
        // frame are visible when the view reads the model.
        yield return new WaitForEndOfFrame();
        UpdateProperty(mapPiecePropertyChange);
    }

    private IEnumerator AllPiecesCollected()
    {
        yield return new WaitForEndOfFrame();
        UpdateProperty(completedPropertyChange);
    }

    /*
     * Labels
     */

    public bool DisplayMap()
    {
        return dailyChallengeModel.dailyChallenge;
    }
}
