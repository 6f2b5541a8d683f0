/*
 * Shows daily-challenge map pieces as "collected/max" and shows or hides the map holder inside a
 * grid. The label is refreshed on mapPiecePropertyChange and the holder on
 * completedPropertyChange. The grid is re-laid out after each change to the holder.
 */
using UnityEngine;

namespace View.DailyChallenge
{
    public class DailyChallengeGameMapView : MonoBehaviour
    {
        [IoC.Inject]
        public DailyChallengeGameMapPresentation presentation { private get; set; }

        public GameObject parent;
        public GameObject gameMapHolder;
        public GameObject amountText;

        private UIGrid parentGrid;
        private UILabel amountLabel;
        /// <summary>
        /// Reused for every label update to build the "collected/max" text.
        /// </summary>
        private System.Text.StringBuilder stringBuilder;

        public void Start()
        {
            MonoInjection.Inject(this);
            SetUpComponents();
            DisplayMap();
            presentation.RegisterPropertyUpdate(presentation.mapPiecePropertyChange, AmountLabel);
            presentation.RegisterPropertyUpdate(presentation.completedPropertyChange, DisplayMap);
        }

        private void SetUpComponents()
        {
            stringBuilder = new System.Text.StringBuilder();
            parentGrid = parent.GetComponent<UIGrid>();
            parentGrid.Reposition();
            amountLabel = amountText.GetComponent<UILabel>();
            AmountLabel();
        }

        private void AmountLabel()
        {
            // Clears the shared builder so text from earlier calls is discarded. For example, 3 of
            // 8 pieces gives "3/8".
            stringBuilder.Length = 0;
            string mapsCollected = presentation.mapPiecesCollected.ToString();
            string divide = "/";
            string maxMapPieces = presentation.maxMapPieces.ToString();
            stringBuilder.Append(mapsCollected);
            stringBuilder.Append(divide);
            stringBuilder.Append(maxMapPieces);
            amountLabel.text = stringBuilder.ToString();
        }

        private void DisplayMap()
        {
            bool display = presentation.DisplayMap();
            gameMapHolder.SetActive(display);
            // Re-laid out so the grid reflects the holder's new active state.
            parentGrid.Reposition();
        }
    }

}
